/*
 * A sample core reads spec names from a '|'-separated resource file and makes a card by copying
 * the data file into the output folder as "<specid>.mmp". A console host uses it to list the
 * specs, produce one card while printing progress, and call Extract, catching the
 * NotImplementedException it expects.
 */
using System;
using System.Collections;
using System.IO;

namespace SyveTix.Example
{
	// <summary>
	// A sample core dll: specs come from a resource file, a card is a copy of the data file.
	// It does not override the optional functions.
	// </summary>
	public class SampleCore : IMagNet
	{
		public override ArrayList GetAvailableSpecs(string regKey, string compName, string pack)
		{
			// The online lookup reuses the offline one with the resource file named after the
			// pack, so pack "demo" reads "demo.specs".
			return GetAvailableSpecsOffline(regKey, compName, pack + ".specs", pack);
		}

		public override ArrayList GetAvailableSpecsOffline(string regKey, string compName, string resourcefname, string pack)
		{
			ArrayList specs = new ArrayList();
			// Trimming first keeps a trailing newline from becoming an entry.
			foreach (string entry in File.ReadAllText(resourcefname).Trim().Split('|'))
			{
				// Reading stops at the first empty entry, so "a||b" yields only "a", and an empty
				// file yields an empty list.
				if (entry == "")
					break;
				specs.Add(entry);
			}
			return specs;
		}

		public override string ProduceMM(string regKey, string compName, string datafname, int specid, string mmpath, string logfname, ProgressDelegate progressCallback)
		{
			// The resource and validation file names are passed as null, which the offline version
			// never reads.
			return ProduceMMOffline(regKey, compName, datafname, null, specid, mmpath, null, logfname, progressCallback);
		}

		public override string ProduceMMOffline(string regKey, string compName, string datafname, string resourcefname, int specid, string mmpath, string validfname, string logfname, ProgressDelegate progressCallback)
		{
			// A missing data file gives an empty string instead of an exception, and no progress
			// is reported.
			if (!File.Exists(datafname))
				return "";
			string mmfname = Path.Combine(mmpath, specid + ".mmp");
			// Overwriting lets a rerun with the same spec id replace the earlier card.
			File.Copy(datafname, mmfname, true);
			progressCallback(100);
			return mmfname;
		}
	}

	// <summary>
	// The host: dotnet run --project example -- <pack> <datafile> <specid> <mmpath>
	// </summary>
	public class Program
	{
		private static void ShowProgress(int percent)
		{
			Console.WriteLine("Progress: " + percent + "%");
		}

		public static void Main(string[] args)
		{
			IMagNet core = new SampleCore();
			ProgressDelegate progress = new ProgressDelegate(ShowProgress);
			foreach (string entry in core.GetAvailableSpecs("", Environment.MachineName, args[0]))
				Console.WriteLine(entry);
			string card = core.ProduceMM("", Environment.MachineName, args[1], int.Parse(args[2]), args[3], "", progress);
			Console.WriteLine(card == "" ? "No card was produced." : "Card: " + card);
			try
			{
				// SampleCore does not override Extract, so this call is expected to throw.
				core.Extract(null, "", "", args[3], "", progress);
			}
			catch (NotImplementedException e)
			{
				Console.WriteLine("Extract: " + e.Message);
			}
		}
	}
}
