using System;
using System.Collections;

namespace SyveTix
{
	// <summary>
	// Called by the core dll with the percentage of the work done.
	// </summary>
	public delegate void ProgressDelegate(int percent);

	/// <summary>
	/// Subclasses must override the four abstract members. The virtual members have throwing
	/// default bodies, so a subclass compiles and loads without them and fails only when one is
	/// called.
	/// </summary>
	public abstract class IMagNet
	{
		// <summary>
		// This function produces a list of specification numbers and the year they refer to.
		// The list will always have the form 
		//		year|number|year|number||
		// e.g.
		//		2001|1|2002|1||
		// </summary>
		// <param name="regKey">
		// Computer's regKey.
		// </param>
		// <param name="compName">
		// Computer's name.
		// </param>
		public abstract ArrayList GetAvailableSpecs(string regKey, string compName, string pack);

		// <summary>
		// This function produces a list of specification numbers and the year they refer to.
		// The list will always have the form 
		//		year|number|year|number||
		// e.g.
		//		2001|1|2002|1||
		// </summary>
		// <param name="regKey">
		// Computer's regKey.
		// </param>
		// <param name="compName">
		// Computer's name.
		// </param>
		// <param name="resourcefname">
		// Filename of resource file.
		// </param>
		public abstract ArrayList GetAvailableSpecsOffline(string regKey, string compName, string resourcefname, string pack);

		// <summary>
		// This function produces a .mmp from a Mag Computer text file.
		// Returns name of file created, or "" if the attempt failed.
		// </summary>
		// <param name="regKey">
		// Computer's regKey.
		// </param>
		// <param name="compName">
		// Computer's name.
		// </param>
		// <param name="datafname">
		// Name of file containing data send by mag computer. 
		// </param>
		// <param name="specid">
		// Specid given in linqs for countries without agsize.
		// </param>
		// <param name="mmpath">
		// Path where card will be created.
		// </param>
		// <param name="logfname">
		// Name of log file.
		// </param>
		public abstract string ProduceMM(
			string regKey,
			string compName,
			string datafname,
			int specid,
			string mmpath,
			string logfname,
			ProgressDelegate progressCallback);

		/// <summary>
		/// resourcefname comes before specid here, but ProduceMergedOffline takes mmpath,
		/// resourcefname, specid in a different order. Most arguments are strings, so a swapped
		/// positional argument still compiles.
		/// </summary>
		public abstract string ProduceMMOffline(
			string regKey,
			string compName,
			string datafname,
			string resourcefname,
			int specid,
			string mmpath,
			string validfname,
			string logfname,
			ProgressDelegate progressCallback);

		// <summary>
		// This function produces a binary output for a .mmf. Same as ProduceMM, just different end result.
		// Returns null if the attempt failed.
		// </summary>
		// <param name="regKey">
		// Computer's regKey.
		// </param>
		// <param name="compName">
		// Computer's name.
		// </param>
		// <param name="datafname">
		// Name of file containing data send by mag computer. 
		// </param>
		// <param name="specid">
		// Specid given in linqs for countries without agsize.
		// </param>
		// <param name="mmpath">
		// Path where card will be created.
		// </param>
		public virtual byte[] ProduceMerged(
			string regKey,
			string compName,
			string datafname,
			string mmpath,
			int specid,
			ProgressDelegate progressCallback)
		{
			// Callers must handle NotImplementedException separately from a null result. Null
			// means the attempt failed; the exception means the member was never overridden.
			throw new NotImplementedException("This function has not been implemented by the currently installed core dll.");
		}

		/// <summary>
		/// The order here is mmpath, resourcefname, specid, validfname, which differs from
		/// ProduceMMOffline. Check argument positions when switching between the two.
		/// </summary>
		public virtual byte[] ProduceMergedOffline(
			string regKey,
			string compName,
			string datafname,
			string mmpath,
			string resourcefname,
			int specid,
			string validfname,
			ProgressDelegate progressCallback)
		{
			throw new NotImplementedException("This function has not been implemented by the currently installed core dll.");
		}

		// <summary>
		// This function merges mmp's and spd's, so that the result can be passed to the mag
		// computer without loss. Index can be null, in which case a war game is assumed.
		// Returns the name of the file created or "" if it failed.
		// </summary>
		// <param name="merged">
		// Specile file with both gid and mmp information.
		// </param>
		// <param name="skey">
		// Session key.
		// </param>
		// <param name="regkey">
		// Regkey of the computer.
		// </param>
		// <param name="mmpath">
		// Path where card will be created.
		// </param>
		// <param name="logfname">
		// Name of log file.
		// </param>
		public virtual string Extract(byte[] merged, 
			                          string skey, 
			                          string regkey, 
			                          string mmpath, 
			                          string logfname, 
			                          ProgressDelegate progressCallback) 
		{
			// This throws instead of returning "", so a missing override cannot be mistaken for a
			// failed extraction.
			throw new NotImplementedException("This function has not been implemented by the currently installed core dll.");
		}

		/// <summary>
		/// compname comes before regkey here, the reverse of the other members. Both are strings,
		/// so a swapped call still compiles.
		/// </summary>
		public virtual byte[] ReTotal(byte[] merged, string compname, string regkey, string destpath)
		{
			throw new NotImplementedException("This function has not been implemented by the currently installed core dll.");
		}
	};
};
