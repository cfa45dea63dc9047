using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MSAccessLib
{
	#region MSAccess

	public class msAccess
	{
		public msAccess()
		{
		}

		/// <summary>
		/// MAGIC is used to see if the private variable has been set
		/// </summary>
		private const string MAGIC = "%%%";
	
		/// <summary>
		/// The path where BRIFIC.INF is
		/// </summary>
		private static string BRIFIC_INF
		{
			get
			{
				// BRIFIC.INF is looked for only in the folder the program started from.
				return Path.Combine(getBasePath(), "BRIFIC.INF");
			}
		}

		/// <summary>
		/// Private variable for BRIFICPathFromRegistry.  Do not use!
		/// </summary>
		private static string m_BRIFICPathFromRegistry = "%%%";
		
		/// <summary>
		/// The GE06PathFromRegistry is a path to the ge06.mdb which
		/// is load from the registry of the machine.
		/// </summary>
		private static string GE06PathFromRegistry
		{
			get
			{
				// A null result is also cached. A registry key added after the first call is not
				// seen until the program restarts.
				if (m_GE06PathFromRegistry != null && m_GE06PathFromRegistry.Equals(MAGIC))
				{
					RegistryKey localKey = Registry.CurrentUser;
					RegistryKey key = localKey.OpenSubKey(@"Software\VB and VBA Program Settings\TerRaSys\Data");					
					if (key != null)
					{
						string dvd = (string)key.GetValue("DVD");
						// The value must be exactly "1" to use the CDROM value. Any other value,
						// or no value, falls back to the TERRABROADCAST path from the registry.
						if (dvd != null && dvd.CompareTo("1") == 0)
						{
							m_GE06PathFromRegistry = (string)key.GetValue("CDROM");
						}
						else
						{
							m_GE06PathFromRegistry = BRIFICPathFromRegistry;
						}
					}
					else
					{
						m_GE06PathFromRegistry = null;
					}
				}
				return m_GE06PathFromRegistry;
			}
		}

		/// <summary>
		/// BRIFICPathFromRegistry is a path to the TERRABROADCAST.mdb which
		/// is load from the registry of the machine.
		/// </summary>
		private static string BRIFICPathFromRegistry
		{
			get
			{
				if (m_BRIFICPathFromRegistry != null && m_BRIFICPathFromRegistry.Equals(MAGIC))
				{
					RegistryKey localKey = Registry.CurrentUser;
					RegistryKey key = localKey.OpenSubKey(@"Software\VB and VBA Program Settings\TerRaSys\Data");					
					if (key != null)
					{
						m_BRIFICPathFromRegistry = (string)key.GetValue("Path");
					}
					else
					{
						m_BRIFICPathFromRegistry = null;
					}
				}
				return m_BRIFICPathFromRegistry;
			}
		}

		/// <summary>
		/// Private variable for PathFromBRIFIC_INF.  Do not use!
		/// </summary>
		private static string m_PathFromBRIFIC_INF = "%%%";

		/// <summary>
		/// The GE06MDB is a string that contains the path to the ge06.mdb file
		/// </summary>
		public static string GE06MDB
		{
			get
			{
				// This throws when GE06Path cannot settle on a single location.
				return Path.Combine(GE06Path, "ge06.MDB");
			}
		}

		/// <summary>
		/// The path to the TerraBroadcast.mdb file
		/// </summary>
		public static string BRIFICMDB
		{
			get
			{
				// This throws when BRIFICPath cannot settle on a single location.
				return Path.Combine(BRIFICPath, "TERRABROADCAST.MDB");
			}
		}

		/// <summary>
		/// Get the path of the executible.
		/// </summary>
		public static string getBasePath()
		{
			return Application.StartupPath;
		}

		/// <summary>
		/// Reads BRIFIC.INF for the path.
		/// The BRIFIC.INF is located in the startup path looks like:
		/// <pre>
		/// [History 20120331.172359]
		/// [LastLoc]
		/// Loc=F:\BRIFIC
		/// 
		/// [History 20120404.012410]
		/// [LastLoc]
		/// Loc=F:\BRIFIC
		/// 
		/// </pre>
		/// </summary>
		/// <returns>The path from the BRIFIC.INF file.  Null is returned
		/// if the BRIFIC.INF cannot be mapped or if the path cannot be parsed.
		/// </returns>
		private static string PathFromBRIFIC_INF
		{
			get
			{
				int locTag = -1;
				int current = 0;
				// The cached value is the MAGIC sentinel until the first lookup. After that it
				// holds either the path found or null, so the file is read at most once per
				// process.
				if (m_PathFromBRIFIC_INF != null && m_PathFromBRIFIC_INF.Equals(MAGIC))
				{
					if (File.Exists(BRIFIC_INF))
					{
						FileStream fs = null;
						StreamReader reader = null;
						try
						{
							fs = new FileStream(BRIFIC_INF, FileMode.Open, FileAccess.Read);
							// The file is decoded with the system's ANSI code page, not UTF-8.
							reader = new StreamReader(fs, Encoding.Default);
							while (reader.Peek() > -1)
							{
								string line = reader.ReadLine().Trim();
								if(line.CompareTo("[LastLoc]") == 0)
								{
									locTag = current;
								}
								else if(current == locTag + 1 && line.Length > 5 && line.StartsWith("Loc="))
								{
									m_PathFromBRIFIC_INF = line.Substring(4);
								}
								current++;
							}
						}
						finally
						{
							if (reader != null)
							{
								reader.Close();
							}
							if (fs != null)
							{
								fs.Close();
							}
						}
					}
					// If the file is missing or has no matching line, the sentinel is replaced by
					// null. This means a later call reports "not found" instead of trying again.
					if(m_PathFromBRIFIC_INF != null && m_PathFromBRIFIC_INF.Equals(MAGIC))
					{
						m_PathFromBRIFIC_INF = null;
					}
				}
				return m_PathFromBRIFIC_INF;
			}
		}

		/// <summary>
		/// Private variable for GE06PathFromRegistry.  Do not use!
		/// </summary>
		private static string m_GE06PathFromRegistry = "%%%";

		/// <summary>
		/// Get a path to the ge06.mdb file.  Throws an exception if the path cannot
		/// be determined.
		/// </summary>
		private static string GE06Path
		{
			get
			{				
				// get the path from the registery - which will be null if 
				// the path is not in the registry
				string pathFromRegistry = GE06PathFromRegistry;
				
				// get the path from the BRIFIC.INF file - which will be null
				// if the path is not in the BRIFIC.INF file
				string pathFromINF = PathFromBRIFIC_INF;

				// The registry value is read before BRIFIC.INF, so both caches are filled on the
				// first call, whichever source is used.
				if (pathFromRegistry == null && pathFromINF != null)
				{
					return pathFromINF;
				}
				else if (pathFromRegistry != null && pathFromINF == null)
				{
					return pathFromRegistry;
				}
				else if (pathFromRegistry == null && pathFromINF == null)
				{
					throw new ApplicationException("Cannot determine the path to TerRaQ databases. Please install the BRIFIC (terrestrial) DVD");
				}
				else if (pathFromRegistry.ToUpper().CompareTo(pathFromINF.ToUpper()) == 0)
				{
					m_GE06PathFromRegistry = null;
					return pathFromINF;
				}
				else
				{
					// Both sources are set but name different locations.
					throw new ApplicationException("Unsupported installation scenario - both TerRaQ client and server are installed");
				}
			}
		}

		/// <summary>
		/// Get a path to the TerraBroadcast.mdb file.  Throws an exception if the path cannot
		/// be determined.
		/// </summary>
		public static string BRIFICPath
		{
			get
			{
				// get the path from the registery - which will be null if 
				// the path is not in the registry
				string pathFromRegistry = BRIFICPathFromRegistry;
				
				// get the path from the BRIFIC.INF file - which will be null
				// if the path is not in the BRIFIC.INF file
				string pathFromINF = PathFromBRIFIC_INF;

				if (pathFromRegistry == null && pathFromINF != null)
				{
					return PathFromBRIFIC_INF;
				}
				else if (pathFromRegistry != null && pathFromINF == null)
				{
					return BRIFICPathFromRegistry;
				}
				else if (pathFromRegistry == null && pathFromINF == null)
				{
					throw new ApplicationException("Cannot determine the path to TerRaQ databases. Please install the BRIFIC (terrestrial) DVD");
				}
				else if (pathFromRegistry.ToUpper().CompareTo(pathFromINF.ToUpper()) == 0)
				{
					return pathFromINF;
				}
				else
				{
					throw new ApplicationException("Unsupported installation scenario - both TerRaQ client and server are installed");
				}
			}
		}

	}

	#endregion
}
