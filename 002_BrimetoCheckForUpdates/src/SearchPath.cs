#define TRACE

using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Configuration;
using System.Diagnostics;
using System.Collections;
using System.Collections.Specialized;
using System.Threading;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Globalization;
using Brimeto.CheckForUpdates;



namespace Brimeto.CheckForUpdates
{
  /// <summary>
  /// This class keeps a cache of folders where data files could be found.
  /// </summary>
  /// <remarks>
  /// SearchPath.SearchFolders always includes:
  ///     All the folders listed in "SearchPath.config", if it exists
  ///     User AppData folder for the product
  ///     Common AppData folder for the product
  ///     Support folder in the application base folder, and three subfolders 
  ///     (for the culture, the language and the invariant language).
  /// 
  /// Cache only finds files, not paths.  Very fast after the first time.
  /// </remarks>
  public class SearchPath
  {
    #region "Class Constructor"

    /// <summary>
    /// All members are static, so instances are not allowed.
    /// </summary>
    private SearchPath()
    {
    }

    #endregion "Class Constructor"

    #region "Public Function"

    /// <summary>
    /// Clear out the SearchPath cache
    /// </summary>
    public static void ClearCache()
    {
      // Forgets only the file lookups. The search folder list is built once and is not rebuilt
      // here.
      cache.Clear();
    }

    /// <summary>
    /// This will find the first file with this name.  
    /// </summary>
    /// <param name="sFilename">Simply a file name, not a full path</param>
    public static string FindFile(string sFilename)
    {
      return FindFile(sFilename, String.Empty);
    }

    /// <summary>
    /// This will find the first file with this name.  
    /// </summary>
    /// <param name="sFilename">Simply a file name, not a full path</param>
    /// <param name="sFoldername">An addition subfolder to check (non-recursive)</param>
    public static string FindFile(string sFilename, string sFoldername)
    {
      string sFilenameKey;
      // The key pairs the file name with the extra subfolder, so the same name looked up with and
      // without a subfolder is cached separately. "|" cannot occur in a Windows file or folder
      // name, so the two parts cannot run together ambiguously.
      sFilenameKey = sFilename + "|" + sFoldername;

      string sPath = cache[sFilenameKey];
      if (sPath != null)
      {
        if (PathTraceSwitch.TraceVerbose)
        {
          Trace.WriteLineIf(PathTraceSwitch.TraceVerbose,
                            String.Format("FindFile cache lookup of key {0} returned {1}",
                                          sFilenameKey,
                                          sPath
                                          ),
                            "SearchPath");
        }

        // A miss is cached as an empty string. File.Exists is false for an empty path, so a cached
        // miss is removed and the folders are searched again. In effect only hits stay cached, and
        // a hit is rechecked on disk every time.
        if (File.Exists(sPath))
        {
          return sPath;
        }
        else
        {
          // Oops, file deleted since cached
          cache.Remove(sFilenameKey);
          sPath = null;
        }
      }

      string[] fileList;
      foreach (string folder in SearchFolders)
      {
        if (Directory.Exists(folder))
        {
          // The pattern may hold wildcards. Only the first match in the first folder that has one
          // is kept, in the order Directory.GetFiles returns it.
          fileList = Directory.GetFiles(folder, sFilename);
          if (fileList.Length > 0)
          {
            return cache.Add(sFilenameKey, fileList[0]);
          }
          else
          {
            // The subfolder is only consulted when the folder itself has no match. A file in the
            // subfolder of an earlier search folder still beats the same file directly in a later
            // search folder.
            if (sFoldername != String.Empty)
            {
              string addedFolder = Path.Combine(folder, sFoldername);
              if (Directory.Exists(addedFolder))
              {
                fileList = Directory.GetFiles(addedFolder, sFilename);
                if (fileList.Length > 0)
                {
                  Trace.WriteLineIf(PathTraceSwitch.TraceVerbose,
                                    String.Format("FindFile search for key {0} returned {1}",
                                                  sFilenameKey,
                                                  fileList[0]
                                                  ));

                  return cache.Add(sFilenameKey, fileList[0]);
                }
              }
            }
          }
        }
      }

      Trace.WriteLineIf(PathTraceSwitch.TraceWarning,
                        String.Format("FindFile search of key {0} FAILED",
                                      sFilenameKey
                                      ),
                        "SearchPath");
      // Callers get an empty string rather than null when nothing is found, and test it with
      // Length.
      return cache.Add(sFilenameKey, String.Empty);
    }


    /// <summary>
    /// This returns every filename only once.  Files are returned even when some folders
    /// in the SearchPath don't exist.  This can be useful if you are trying to find a file,
    /// but you don't want to rebuild the whole cache.
    /// </summary>
    /// <param name="sPattern">A search pattern</param>
    /// <returns>A list of full paths</returns>
    public static string[] FindFilesFirstInstance(string sPattern)
    {
      return FindFilesFirstInstance(sPattern, String.Empty);
    }

    /// <summary>
    /// This returns every filename only once.  Files are returned even when some folders
    /// in the SearchPath don't exist.  This can be useful if you are trying to find a file,
    /// but you don't want to rebuild the whole cache.
    /// </summary>
    /// <param name="sPattern">A search pattern</param>
    /// <param name="sFoldername">An addition subfolder to check (non-recursive)</param>
    /// <returns>A list of full paths</returns>
    public static string[] FindFilesFirstInstance(string sPattern, string sFoldername)
    {
      bool filefound = false;
      ArrayList tempFilenames = new ArrayList();

      // Always add these folders
      foreach (string folder in SearchFolders)
      {
        if (Directory.Exists(folder))
        {
          string[] fileList;
          fileList = Directory.GetFiles(folder, sPattern);
          foreach (string fileFound in fileList)
          {
            // The first file seen with a given name wins, in search-path order. Later copies of
            // the same name in lower-priority folders are left out. This does not use or fill the
            // cache.
            filefound = false;
            foreach (string tempFile in tempFilenames)
            {
              if (Path.GetFileName(fileFound) == Path.GetFileName(tempFile))
              {
                filefound = true;
                break;
              }
            }
            if (!filefound)
            {
              tempFilenames.Add(fileFound);
            }
          }

          // Unlike FindFile, the subfolder is searched even when the folder itself had matches.
          if (sFoldername != String.Empty)
          {
            string addedFolder = Path.Combine(folder, sFoldername);
            if (Directory.Exists(addedFolder))
            {
              fileList = Directory.GetFiles(addedFolder, sPattern);
              foreach (string fileFound in fileList)
              {
                filefound = false;
                foreach (string tempFile in tempFilenames)
                {
                  if (Path.GetFileName(fileFound) == Path.GetFileName(tempFile))
                  {
                    filefound = true;
                    break;
                  }
                }
                if (!filefound)
                {
                  tempFilenames.Add(fileFound);
                }
              }
            }
          }
        }
      }
      return (string[])tempFilenames.ToArray(typeof(string));
    }

    /// <summary>
    /// This returns every filename from every folder.
    /// </summary>
    /// <param name="sPattern">The filename pattern to look for</param>
    /// <returns>A list of full paths</returns>
    public static string[] FindFiles(string sPattern)
    {
      return FindFiles(sPattern, String.Empty);
    }

    /// <summary>
    /// This returns every filename from every folder.
    /// </summary>
    /// <param name="sPattern">The filename pattern to look for</param>
    /// <param name="sFoldername">If this subfolder exists in a SearchFolder,
    /// then it will be searched too.</param>
    /// <returns>A list of full paths</returns>
    public static string[] FindFiles(string sPattern, string sFoldername)
    {
      ArrayList fileList = new ArrayList();

      foreach (string folder in SearchFolders)
      {
        if (Directory.Exists(folder))
        {
          string[] files;
          files = Directory.GetFiles(folder, sPattern);
          // No de-duplication: the same name found in several folders appears once for each
          // folder, with each folder's files followed by its subfolder's.
          fileList.AddRange(files);

          if (sFoldername != String.Empty)
          {
            string addedFolder = Path.Combine(folder, sFoldername);
            if (Directory.Exists(addedFolder))
            {
              files = Directory.GetFiles(addedFolder, sPattern);
              fileList.AddRange(files);
            }
          }
        }
      }
      return (string[])fileList.ToArray(typeof(string));
    }

    /// <summary>
    /// Returns the main data folder to save files to
    /// </summary>
    /// <param name="sFoldername">A foldername to add to the main data folder name</param>
    public static string GetDataFolder(string sFoldername)
    {
      // Index 0 is the first line of SearchPath.config when that file has lines. Otherwise it is
      // the user AppData data path, which is null if it could not be created.
      return Path.Combine(SearchFolders[0],
                          sFoldername
                          );
    }

    /// <summary>
    /// Returns the complete SearchPath
    /// </summary>
    public static string[] GetSearchFolders()
    {
      // Returns a copy, so callers cannot change the shared search path.
      StringCollection folders = SearchFolders;
      string[] results = new string[folders.Count];
      folders.CopyTo(results, 0);
      return results;
    }
    #endregion "Public Function"

    #region "protected properties"

    /// <summary>
    /// This property has the search path.  Any directories from a file called 
    /// SearchPath.config come first, followed by the folders that are always searched.
    /// </summary>
    protected static System.Collections.Specialized.StringCollection SearchFolders
    {
      get
      {
        if (m_SearchFolders == null)
        {
          StringCollection alwaysSearchPath = new StringCollection();
          alwaysSearchPath.Add(UserAppDataPath);
          alwaysSearchPath.Add(CommonAppDataPath);
          ComputeAppBaseSupportPaths(alwaysSearchPath);

          // Point the search path at the fixed folders before calling FindFile below. FindFile
          // reads SearchFolders, so without this the getter would recurse forever. It also means
          // SearchPath.config is only looked for in the user, common and Support folders, never in
          // folders that the config itself lists.
          m_SearchFolders = alwaysSearchPath;


          StringCollection sequentialSearchPath = new StringCollection();

          try
          {
            // This lookup goes through the cache like any other, so its result stays cached under
            // "SearchPath.config|" after the list is built.
            string sPath = FindFile("SearchPath.config");
            if (sPath.Length > 0)
            {
              using (StreamReader sr = new StreamReader(sPath))
              {
                string sLine;
                while ((sLine = sr.ReadLine()) != null)
                {
                  // Each line is taken as written, with no trimming or validation. Blank lines and
                  // folders that don't exist stay in the list, and the searches skip them through
                  // their Directory.Exists checks.
                  sequentialSearchPath.Add(sLine);
                }
              }
            }

          }
          catch (IOException exInstance)
          {
            Trace.WriteLineIf(PathTraceSwitch.TraceError,
                              String.Format("SearchFolders Exception: {0}",
                                            exInstance.Message
                                            ),
                              "SearchPath");
          }

          foreach (string searchFolder in alwaysSearchPath)
          {
            sequentialSearchPath.Add(searchFolder);
          }

          // Final order: every line of SearchPath.config first, in file order, then user AppData,
          // common AppData, and the three Support folders. Earlier entries win in FindFile and
          // FindFilesFirstInstance.
          m_SearchFolders = sequentialSearchPath;


          if (PathTraceSwitch.TraceInfo == true)
          {
            Trace.WriteLine(String.Format("The Search Path has {0} strings. ",
                                          m_SearchFolders.Count
                                          ),
                            "SearchPath");

            if (PathTraceSwitch.TraceVerbose == true)
            {
              foreach (string searchFolder in m_SearchFolders)
              {
                Trace.WriteLine(String.Format("Search Path entry: {0}",
                                              searchFolder
                                              ),
                                "SearchPath");
              }
            }
          }
        }
        return m_SearchFolders;
      }
    }

    #endregion "protected properties"

    #region "public properties"

    /// <summary>
    /// Returns the data path for this product below the user AppData directory.
    /// </summary>
    public static string UserAppDataPath
    {
      get
      {
        return GetDataPath(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
      }
    }


    /// <summary>
    /// Returns the data path for this product below the user LocalAppData directory.
    /// </summary>
    public static string LocalUserAppDataPath
    {
      get
      {
        return GetDataPath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
      }
    }


    /// <summary>
    /// Returns the data path for this product below the common AppData directory.
    /// </summary>
    public static string CommonAppDataPath
    {
      get
      {
        return GetDataPath(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
      }
    }


    /// <summary>
    /// Returns the project data folder if set, else the path stored in the OptionsManager,
    /// else the one in the OptionsEnvironmentFileLocations config section, 
    /// else the product folder in the user's documents.
    /// </summary>
    public static string ExportAppDataPath
    {
      get
      {
        // A ProjectDataFolder set in code overrides the options and config values, and it is not
        // written back to OptionsManager.
        if (m_ProjectDataFolder != null)
          return m_ProjectDataFolder;

        string sPath = OptionsManager.GetString("Environment.FileLocations.Export", String.Empty);
        if (sPath == String.Empty)
        {
          NameValueCollection nvc = ConfigurationManager.GetSection("OptionsEnvironmentFileLocations") as NameValueCollection;
          if (nvc != null && nvc.Count > 0)
          {
            // Only the first value is used when the config section repeats the key.
            string[] sLocation = nvc.GetValues("Export");
            if (sLocation != null)
            {
              sPath = sLocation[0];
            }
          }
        }

        if (sPath == String.Empty)
        {
          sPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
          sPath = System.IO.Path.Combine(sPath, m_productName);
        }
        
        // Whatever was resolved, including the documents-folder default, is saved back. From then
        // on the options value wins over the config section.
        OptionsManager.SetValue("Environment.FileLocations.Export", sPath);
        return sPath;
      }
    }

    /// <summary>
    /// Returns the path stored in the OptionsManager, else the product folder 
    /// in the user's documents.
    /// </summary>
    public static string DefaultProjectDataPath
    {
      get
      {
        string sPath = OptionsManager.GetString("Environment.FileLocations.Data", String.Empty);
        if (sPath == String.Empty)
        {
          sPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
          sPath = System.IO.Path.Combine(sPath, m_productName);
        }
        else
        {
          // Unlike the other locations, the documents-folder default is not saved. Only a value
          // already present in the options is written back.
          OptionsManager.SetValue("Environment.FileLocations.Data", sPath);
        }
        
        return sPath;
      }
    }

    /// <summary>
    /// Project data folder property.  Allows developers to manually set the data folder.
    /// </summary>
    public static string ProjectDataFolder
    {
      get
      {
        return m_ProjectDataFolder;
      }
      set
      {
        // A whitespace-only value trims to an empty string. That is still non-null, so it still
        // counts as set and overrides the other locations.
        m_ProjectDataFolder = (value != null) ? value.Trim() : null;
      }
    }

    /// <summary>
    /// Returns the project data folder if set, else the path stored in the OptionsManager,
    /// else the one in the OptionsEnvironmentFileLocations config section, 
    /// else the product folder in the user's documents.
    /// </summary>
    public static string DownloadedFileArchiveAppDataPath
    {
      get
      {
        if (m_ProjectDataFolder != null)
          return m_ProjectDataFolder;

        string sPath = OptionsManager.GetString("Environment.FileLocations.DownloadedFileArchive", String.Empty);
        if (sPath == String.Empty)
        {
          NameValueCollection nvc = ConfigurationManager.GetSection("OptionsEnvironmentFileLocations") as NameValueCollection;
          if (nvc != null && nvc.Count > 0)
          {
            string[] sLocation = nvc.GetValues("DownloadedFileArchive");
            if (sLocation != null)
            {
              sPath = sLocation[0];
            }
          }
        }

        if (sPath == String.Empty)
        {
          sPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
          sPath = System.IO.Path.Combine(sPath, m_productName);
        }
        
        OptionsManager.SetValue("Environment.FileLocations.DownloadedFileArchive", sPath);
        return sPath;
      }
    }


    /// <summary>
    /// Returns the path stored in the OptionsManager, else the one in the 
    /// OptionsEnvironmentFileLocations config section, else the user AppData path.
    /// </summary>
    public static string CustomExportLayoutPath
    {
      get
      {
        string sPath = OptionsManager.GetString("Environment.FileLocations.ExportLayout", String.Empty);
        if (sPath == String.Empty)
        {
          NameValueCollection nvc = ConfigurationManager.GetSection("OptionsEnvironmentFileLocations") as NameValueCollection;
          if (nvc != null && nvc.Count > 0)
          {
            string[] sLocation = nvc.GetValues("ExportLayout");
            if (sLocation != null)
            {
              sPath = sLocation[0];
            }
          }
        }

        if (sPath == String.Empty)
          sPath = UserAppDataPath;
        
        OptionsManager.SetValue("Environment.FileLocations.ExportLayout", sPath);
        return sPath;
      }
    }

    /// <summary>
    /// Takes a file name and returns a file path based on the Project Data directory if one exists.
    /// </summary>
    /// <param name="path">File Path or Name</param>
    /// <param name="absolute">Indicates that the returned path is an absolute Path and not a relative one</param>
    /// <returns>Datafolder path</returns>
    public static string ModifyDataFilePath(string path, bool absolute)
    {
      // With ProjectDataFolder "D:\Proj": ("C:\x\a.dat", true) gives "D:\Proj\a.dat",
      // ("sub\a.dat", true) gives "D:\Proj\sub\a.dat", and ("C:\x\a.dat", false) gives "a.dat".
      // With no ProjectDataFolder the path comes back unchanged.
      if (ProjectDataFolder == null)
        return path;
      if (!absolute)
        return System.IO.Path.GetFileName(path);
      if (System.IO.Path.IsPathRooted(path))
        return System.IO.Path.Combine(ProjectDataFolder, System.IO.Path.GetFileName(path));
      return System.IO.Path.Combine(ProjectDataFolder, path);
    }

    /// <summary>
    /// Returns the path stored in the OptionsManager, else the one in the 
    /// OptionsEnvironmentFileLocations config section, else the user AppData path.
    /// </summary>
    public static string TemplateAppDataPath
    {
      get
      {

        string sPath = OptionsManager.GetString("Environment.FileLocations.Template", String.Empty);
        if (sPath == String.Empty)
        {
          NameValueCollection nvc = ConfigurationManager.GetSection("OptionsEnvironmentFileLocations") as NameValueCollection;
          if (nvc != null && nvc.Count > 0)
          {
            string[] sLocation = nvc.GetValues("Template");
            if (sLocation != null)
            {
              sPath = sLocation[0];
            }
          }
        }

        if (sPath == String.Empty)
        {
          sPath = UserAppDataPath;
        }
        
        OptionsManager.SetValue("Environment.FileLocations.Template", sPath);
        return sPath;
      }
    }

    /// <summary>
    /// Returns the project data folder if set, else the path stored in the OptionsManager,
    /// else the one in the OptionsEnvironmentFileLocations config section, 
    /// else the product folder in the user's documents.
    /// </summary>
    public static string IntermediateReportFilePath
    {
      get
      {
        if (m_ProjectDataFolder != null)
          return m_ProjectDataFolder;

        string sPath = OptionsManager.GetString("Environment.FileLocations.ReportFile", String.Empty);
        if (string.IsNullOrEmpty(sPath))
        {
          NameValueCollection nvc = ConfigurationManager.GetSection("OptionsEnvironmentFileLocations") as NameValueCollection;
          if (nvc != null && nvc.Count > 0)
          {
            // The config key here is "ReportFileFolder", while the options key is
            // "Environment.FileLocations.ReportFile".
            string[] sLocation = nvc.GetValues("ReportFileFolder");
            if (sLocation != null)
            {
              sPath = sLocation[0];
            }
          }
        }

        if (sPath == String.Empty)
        {
          sPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
          sPath = System.IO.Path.Combine(sPath, m_productName);
        }
        
        OptionsManager.SetValue("Environment.FileLocations.ReportFile", sPath);
        return sPath;
      }
    }

    /// <summary>
    /// This property returns the fully qualified path to the invariant 
    /// language Support folder.
    /// </summary>
    public static string InvariantSupportFilePath
    {
      get
      {
        return Path.Combine(Path.Combine(SearchPath.GetApplicationBasePath(),
                                         "Support"),
                            CultureInfo.InvariantCulture.TwoLetterISOLanguageName);
      }
    }

    #endregion "public properties"

    #region "Public Methods"

    /// <summary>
    /// Gets application base path.
    /// </summary>
    /// <returns>App base path.</returns>
    public static string GetApplicationBasePath()
    {
      // "APPBASE" is the AppDomain data key for the application base directory.
      return (string)AppDomain.CurrentDomain.GetData("APPBASE");
    }

    #endregion "Public Methods"

    #region "protected methods"

    /// <summary>
    /// This method computes a the Culture and Language based Search 
    /// path components.  These paths are needed commonly by applications.  
    /// For example, a configuration file may want to load a user interface 
    /// that is specific to the users language.  Therefore, to make it as 
    /// easy as possible to use a localized resource, these paths are 
    /// included as part of the default search path.
    /// </summary>
    /// <param name="pathCollection">The collection of paths to search.</param>
    private static void ComputeAppBaseSupportPaths(StringCollection pathCollection)
    {
      TraceSwitch cultureTraceSwitch = new TraceSwitch("Culture", "Localization Information");

      string appBaseSupportPath = GetApplicationBasePath();
      appBaseSupportPath = Path.Combine(appBaseSupportPath,
                                        "Support");

      //
      // find the most specific directories for name-based and ISO-based 
      // language names
      //

      CultureInfo culture = CultureInfo.CurrentCulture;
      // The ForceSupportCulture app setting replaces the current culture for choosing the Support
      // subfolders.
      string targetName = System.Configuration.ConfigurationManager.AppSettings["ForceSupportCulture"];

      if (targetName != null)
      {
        Trace.WriteLineIf(cultureTraceSwitch.TraceInfo,
                          String.Format("appSettings specified ForceSupportCulture {0}", targetName),
                          "Culture");
        try
        {
          // Passing false ignores user overrides of the culture settings. If the name is invalid,
          // the current culture stays in use.
          culture = new CultureInfo(targetName, false);
        }
        catch (ArgumentException exInstance)
        {
          Trace.WriteLineIf(cultureTraceSwitch.TraceError,
                            String.Format("Config file specified ForceSupportCulture {0} is not supported.",
                                          exInstance.Message),
                            "Culture");
        }
      }


      string culturePath = Path.Combine(appBaseSupportPath,
                                        culture.Name);

      string languagePath = Path.Combine(appBaseSupportPath,
                                         culture.TwoLetterISOLanguageName);

      // For a specific culture such as "fr-CA", the language folder is Support\fr. For a neutral
      // culture such as "fr", the parent is the invariant culture, which is not neutral, so both
      // folders are Support\fr.
      if (culture.Parent != null && culture.Parent.IsNeutralCulture)
      {
        languagePath = Path.Combine(appBaseSupportPath,
                                    culture.Parent.Name);
      }
      // The invariant culture's two-letter name gives the last-resort folder, Support\iv.
      string invariantLanguagePath = Path.Combine(appBaseSupportPath,
        CultureInfo.InvariantCulture.TwoLetterISOLanguageName);

      // Added from most to least specific, so a localised file is found before the generic one.
      pathCollection.Add(culturePath);
      pathCollection.Add(languagePath);
      pathCollection.Add(invariantLanguagePath);
    }

    #endregion "protected methods"

    #region "Other methods"

    /// <summary>
    /// Takes an file size in bytes and returns a formatted byte 
    /// value to display to the user.
    /// </summary>
    /// <param name="FileSize">File size to format - in bytes.</param>
    /// <returns>A formatted string with the units (B, KB, MB) specified.</returns>
    public static string FormatFileSize(Int64 FileSize)
    {
      if (FileSize < 1024)
      {
        // Values are rounded to whole units: 1023 gives "1023 B", 1536 gives "2 KB", and 1048576
        // gives "1 MB". There is no unit above MB, and negative sizes fall into the byte branch.
        return String.Format("{0:f0} B", FileSize);
      }
      if (FileSize < 1048576)
      {
        return String.Format("{0:f0} KB", (double)FileSize / 1024);
      }
      return String.Format("{0:f0} MB", (double)FileSize / 1048576);
    }

    /// <summary>
    /// Sets the product information and company information for data path generation.
    /// </summary>
    /// <param name="companyName">Company name.</param>
    /// <param name="productName">Product name.</param>
    /// <remarks>
    /// If data path generation requires this information and it is not set, then the informational
    /// information stored in the entry assembly will be used.
    /// </remarks>
    public static void SetProductInfo(string companyName,
      string productName)
    {
      m_companyName = companyName;
      m_productName = productName;
    }

    /// <summary>
    /// This method returns the product name.
    /// </summary>
    public static string GetProductName()
    {
      return m_productName;
    }

    /// <summary>
    /// This method returns the company name.
    /// </summary>
    public static string GetCompanyName()
    {
      return m_companyName;
    }

    /// <summary>
    /// This method returns the version for the entry assembly.
    /// </summary>
    public static Version GetProductVersion()
    {
      Assembly assm = Assembly.GetEntryAssembly();
      Version ver;

      if (null != assm)
      {
        ver = assm.GetName().Version;
      }
      else
      {
        // With no entry assembly, the version is 0.0, so data paths end in "0.0".
        ver = new Version();
      }

      return ver;
    }

    /// <summary>
    /// Provides the product data path below a given base app data path, and creates it if needed.
    /// </summary>
    /// <param name="basePath">Base app data path.</param>
    /// <returns>Data path, or null if it could not be created.</returns>
    private static string GetDataPath(string basePath)
    {
      string dataPath, productVersion;

      // Get company name
      if (0 == m_companyName.Length)
      {
        // The first call fills in the company and product names for good. A later SetProductInfo
        // call changes them, but the names already found stay in the cached search path.
        string defaultCompanyName = Application.CompanyName;

        if ((null == defaultCompanyName) || (0 == defaultCompanyName.Length))
        {
          m_companyName = "Brimeto";
        }
        else
        {
          m_companyName = defaultCompanyName;
        }
      }

      // Get product name
      if (0 == m_productName.Length)
      {
        string defaultProductName = Application.ProductName;

        if ((null == defaultProductName) || (0 == defaultProductName.Length))
        {
          m_productName = "Unnamed";
        }
        else
        {
          m_productName = defaultProductName;
        }
      }



      // Pads the ProductType setting so Remove(13) never throws: the string is always at least 14
      // characters. A missing setting concatenates as empty and trims away to nothing. For
      // example, "Pro" becomes " Pro" and gives a folder named "Unnamed Pro". Only the first 12
      // characters of the setting survive.
      string productType = " " + System.Configuration.ConfigurationManager.AppSettings["ProductType"] + "             ";
      productType = productType.Remove(13); // ignore overflow
      productType = productType.TrimEnd(' ');
      // A suffix that cannot be part of a folder name is dropped, not escaped.
      if (productType.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
        productType = string.Empty;

      // Get version information
      productVersion = (SearchPath.GetProductVersion()).ToString(2);

      // Add together all paths
      dataPath = Path.Combine(basePath, m_companyName);
      dataPath = Path.Combine(dataPath, m_productName + productType);
      dataPath = Path.Combine(dataPath, productVersion);

      // Assure that the directory path exists
      bool lockTaken = false;
      try
      {
        // Serialises the exists-then-create step so that concurrent callers do not race on the
        // same folder.
        Monitor.Enter(CreationLockTarget, ref lockTaken);

        if (!Directory.Exists(dataPath))
        {
          try
          {
            Directory.CreateDirectory(dataPath);
          }
          catch (System.UnauthorizedAccessException)
          {
            // Returns null when the folder cannot be created. A null entry in the search path is
            // skipped by the Directory.Exists checks.
            dataPath = null;
          }
          catch (System.IO.IOException)
          {
            dataPath = null;
          }
        }
      }
      finally
      {
        if (lockTaken)
        {
          Monitor.Exit(CreationLockTarget);
        }
      }

      return dataPath;
    }


    /// <summary>
    /// Checks if a file has a given extension.
    /// </summary>
    /// <param name="fullFilePath">full file path, such as returned by ofd.FileName</param>
    /// <param name="fileExtension">The file extension (extension must start with a period)</param>
    /// <returns>True if the file has the given extension.</returns>
    public static bool HasExtension(string fullFilePath, string fileExtension)
    {
      if ((fileExtension == null) || (fileExtension.Length < 1) || fileExtension[0] != '.')
      {
        throw new System.ArgumentException(
          "Extension cannot be null, must not be empty, and must start with a period.", "fileExtension" );
      }

      return HasExtensionHelper(fullFilePath, fileExtension);
    }

    /// <summary>
    /// This method checks if a file has a given extension.  Assumes lack of whitespace at
    /// front or end of the extension.
    /// </summary>
    private static bool HasExtensionHelper(string fullFilePath, string fileExtension)
    {
      // Build the regular expression
      if (!m_HasExtensionLastUsed.Equals(fileExtension, StringComparison.CurrentCultureIgnoreCase) || (null == m_HasExtensionRegex))
      {
        // For ".txt" the pattern is ".*\.txt$". It is case-insensitive, so "a.TXT" matches and
        // "a.txt.bak" does not. Only the leading period is escaped.
        string exp = String.Format(".*\\{0}$", fileExtension);
        m_HasExtensionRegex = new Regex(exp, RegexOptions.IgnoreCase);
      }

      return m_HasExtensionRegex.IsMatch(fullFilePath);
    }

    /// <summary>
    /// Returns the files with a given extension from a given directory.
    /// </summary>
    /// <param name="directory">The directory to look in</param>
    /// <param name="ext">The file extension (extension must start with a period)</param>
    /// <returns>String array containing the object file paths with the given extension.</returns>
    public static string[] GetFilesWithExtension(string directory, string ext)
    {
      // An invalid extension or a missing folder gives an empty array here, whereas
      // HasFileWithExtension throws for a bad extension.
      if ((ext != null) && (ext.Length > 0) && (ext[0] == '.') && (System.IO.Directory.Exists(directory)))
      {
        try
        {
          // Difference between 4 and 5 character wildcards is bizarre: microsoft.public.dotnet.languages.vb 03-02-16
          string sWildCard = (ext.Length > 4) ? "*" : string.Format("*{0}", ext);
          // This pattern is only a pre-filter. A pattern with a three-letter extension such as
          // "*.htm" also returns ".html" files, and longer extensions list every file, so
          // HasExtension makes the exact check.
          string[] araFoundFiles = System.IO.Directory.GetFiles(directory, sWildCard);

          if (araFoundFiles.Length > 0)
          {
            List<string> files = new List<string>(araFoundFiles.Length);

            // Add files of matching extension.
            foreach (string file in araFoundFiles)
              if (HasExtension(file, ext))
                files.Add(file);

            return files.ToArray();
          }
        }
        catch (System.ArgumentException exInstance) { System.Diagnostics.Debug.WriteLine(string.Format("{0}: {1}", System.Reflection.MethodBase.GetCurrentMethod().Name, exInstance));  }
        catch (System.IO.DirectoryNotFoundException exInstance) { System.Diagnostics.Debug.WriteLine(string.Format("{0}: {1}", System.Reflection.MethodBase.GetCurrentMethod().Name, exInstance));  }
      }

      return new string[0];
    }

    /// <summary>
    /// Returns true if a given directory has a file with a given extension.
    /// </summary>
    /// <param name="directory">The directory to look in</param>
    /// <param name="ext">The file extension (extension must start with a period)</param>
    /// <returns>True if the directory has a file with the given extension.</returns>
    public static bool HasFileWithExtension(string directory, string ext)
    {
      if ((ext == null) || (ext.Length < 1) || ext[0] != '.')
      {
        throw new System.ArgumentException(
          "Extension cannot be null, must not be empty, and must start with a period.", "ext" );
      }

      if (!System.IO.Directory.Exists(directory))
        return false;

      try
      {
        // Difference between 4 and 5 character wildcards is bizarre: microsoft.public.dotnet.languages.vb 03-02-16
        string sWildCard = (ext.Length > 4) ? "*" : string.Format("*{0}", ext);
        string[] araFoundFiles = System.IO.Directory.GetFiles(directory, sWildCard);

        if (araFoundFiles.Length > 0)
        {
          foreach (string file in araFoundFiles)
            if (HasExtensionHelper(file, ext))
              return true;
        }
      }
      catch (System.IO.DirectoryNotFoundException) { return false; }
      catch (System.ArgumentException) { return false; }

      return false;
    }

    /// <summary>
    /// Returns the files in a given directory which matched the given
    /// regular expression.
    /// </summary>
    /// <param name="directory">The directory to look in</param>
    /// <param name="regexp">The regular expression</param>
    /// <returns>String array containing the object file paths that match the criteria.</returns>
    public static string[] GetFiles(string directory, string regexp)
    {
      if (!System.IO.Directory.Exists(directory))
        return new string[0];

      try
      {
        Regex re = new Regex(regexp, RegexOptions.IgnoreCase);

        // The regular expression is tested against the full path, unanchored, so it can match
        // folder names as well as file names. An invalid expression gives an empty array.
        string[] files = System.IO.Directory.GetFiles(directory);
        List<string> matching = new List<string>();
        foreach (string file in files)
        {
          if (re.IsMatch(file))
            matching.Add(file);
        }

        return matching.ToArray();
      }
      catch (ArgumentException)
      {
        return new string[0];
      }
    }

    public enum IsValidFileNameResults
    {
      Valid,
      Empty,
      OnlyContainsPath,
      ContainsPath,
      EndsWithPeriod,
      InvalidCharacter,
      DirectoryDoesNotExist,
      PathTooLong
    }

    /// <summary>
    /// Checks if a file name has valid characters, doesn't include paths, and doesn't end with a period (.).
    /// </summary>
    /// <param name="fileName">The file name to check</param>
    /// <param name="canContainPath">True means the file name can contain a path, 
    ///  false means it can't include a path</param>
    /// <param name="directoryMustExist">True means the directory of a file name 
    ///  containing a path must exist</param>
    /// <returns>The result of the check; Valid if the file name is valid.</returns>
    public static IsValidFileNameResults IsValidFileName(string fileName, bool canContainPath,
      bool directoryMustExist)
    {
      if ((fileName == null) || (fileName.Trim().Length < 1))
        return IsValidFileNameResults.Empty;

      // "." and ".." name a folder, not a file. They are reported as a path, not as a bad name.
      if (fileName.Trim().Equals(".", StringComparison.CurrentCultureIgnoreCase) ||
          fileName.Trim().Equals("..", StringComparison.CurrentCultureIgnoreCase))
      {
        if (!canContainPath)
          return IsValidFileNameResults.ContainsPath;
        else
          return IsValidFileNameResults.OnlyContainsPath;
      }

      // The trailing-period check looks at the untrimmed last character.
      if (fileName[(fileName.Length - 1)].Equals('.'))
        return IsValidFileNameResults.EndsWithPeriod;

      if (canContainPath)
      {
        if (fileName.IndexOfAny(System.IO.Path.GetInvalidPathChars()) > -1)
          return IsValidFileNameResults.InvalidCharacter;
      }
      else
      {
        // The file-name set includes the path separators, so with canContainPath false a name such
        // as "dir\a.txt" returns InvalidCharacter before the ContainsPath check is reached.
        if (fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) > -1)
          return IsValidFileNameResults.InvalidCharacter;
      }

      try
      {
        string shortName = Path.GetFileName(fileName);
        // A path ending in a separator, such as "C:\dir\", has no file name part and is reported
        // as Empty.
        if (string.IsNullOrEmpty(shortName))
          return IsValidFileNameResults.Empty;
        
        string longName = Path.GetDirectoryName(fileName);
        if (canContainPath)
        {
          if (directoryMustExist)
          {
            if (!Directory.Exists(longName))
              return IsValidFileNameResults.DirectoryDoesNotExist;
          }
        }
        else
        {
          // Any directory part, relative or rooted, is rejected when a path is not allowed.
          if (!string.IsNullOrEmpty(longName))
            return IsValidFileNameResults.ContainsPath;
        }
      }
      catch (System.IO.PathTooLongException)
      {
        return IsValidFileNameResults.PathTooLong;
      }
      catch (System.ArgumentException)
      {
        return IsValidFileNameResults.InvalidCharacter;
      }

      return IsValidFileNameResults.Valid;
    }

    #endregion "Other methods"

    #region "protected member data"

    /// <summary>
    /// Stays null until SearchFolders is first read. After that it is never reset, so a change to
    /// SearchPath.config or to the culture settings only applies to a new process.
    /// </summary>
    private static StringCollection m_SearchFolders = null;

    /// <summary>
    /// The cache of SearchPath information
    /// </summary>
    protected static SearchPathCache cache = new SearchPathCache();

    /// <summary>
    /// Tracing switch to turn the individual log messages on and off.
    /// </summary>
    protected static System.Diagnostics.TraceSwitch PathTraceSwitch =
        new System.Diagnostics.TraceSwitch("SearchPath", "File Searching Algorithm");


    /// <summary>
    /// A dedicated object for the lock around folder creation in GetDataPath.
    /// </summary>
    private static object CreationLockTarget = new object();

    private static string m_ProjectDataFolder = null;
    private static string m_companyName = String.Empty;
    private static string m_productName = String.Empty;

    private static Regex m_HasExtensionRegex = null;
    private static string m_HasExtensionLastUsed = String.Empty;

    /// <summary>
    /// A hashtable of file keys and their found paths
    /// </summary>
    protected class SearchPathCache : Hashtable
    {

      /// <summary>
      /// Add an entry to a cache
      /// </summary>
      /// <param name="sFilename">The filename to use as a key</param>
      /// <param name="sPath">The associated path</param>
      /// <returns>sPath</returns>
      public string Add(string sFilename,
                        string sPath
                        )
      {
        ((IDictionary)this)[sFilename] = sPath;
        // Writing through the indexer overwrites an existing key, where Hashtable.Add would throw.
        // Returning the path lets callers cache and return in one step.
        return sPath;
      }

      /// <summary>
      /// Retrieve the path from the cache
      /// </summary>
      /// <param name="key">The key to use</param>
      /// <returns>The corresponding entry</returns>
      public new string this[object key]
      {
        get
        {
            // An absent key gives null. Only strings are ever stored, so the cast holds.
            return (string) ((IDictionary) this)[key];
        }
      }
    }
    #endregion "protected member data"
  }
}
