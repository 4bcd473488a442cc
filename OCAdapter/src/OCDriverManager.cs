/*
 * Finds adapter plugins. Each candidate DLL is loaded by reflection, and the first class in it
 * that implements Veldezo.INVRAdapter without deriving from OCAdapter is recorded. OCDriverManager
 * keeps one such record per full class name in a static dictionary. LoadDrivers scans only while
 * that dictionary is empty, so UnloadDrivers must run before a rescan can pick up new files.
 * Create then builds a fresh adapter instance by class name, or returns null when the name was
 * never registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using ZaldaliaLogger;
using System.Runtime;
using System.Reflection;
using System.IO;
using Veldezo;

namespace OCAdapter
{
    /// <summary>
    /// Holds one loaded assembly and the adapter type chosen from it. TryLoad must succeed before
    /// GetInstance, ClassName or ProtocolName are used, because _type stays null until then.
    /// </summary>
    class OCDriver
    {
        /// <summary>
        /// Creates a new object by the type's full name on every call, so no two callers get the
        /// same instance.
        /// </summary>
        public Veldezo.INVRAdapter GetInstance()
        {
            return (Veldezo.INVRAdapter)_loadedAssembly.CreateInstance(_type.ToString());
        }
        public string ProtocolName { get { return _protocol; } }
        public string ClassName { get { return _type.ToString(); } }
        private Assembly _loadedAssembly;
        private Type _type;
        private string _protocol;
        private LoggerWrapper Logger = LoggerWrapper.GetInstance("OCAdapter", false);

        /// <summary>
        /// Returns false for the assembly that called it, for an assembly with no matching class,
        /// and for any exception. Only the first matching type in GetTypes order is kept.
        /// </summary>
        public bool TryLoad(string filename)
        {
            try
            {
                _loadedAssembly = Assembly.LoadFrom(filename);
                if (_loadedAssembly == Assembly.GetCallingAssembly())
                {
                    // The bare file name is the text after the last backslash. For "C:\d\a.dll",
                    // lastBS is 4 and Substring(5, 5) gives "a.dll". With no backslash, lastBS is
                    // -1 and the whole name is kept.
                    int lastBS = filename.LastIndexOf("\\");
                    string myFilename = filename.Substring(lastBS+1,filename.Length - lastBS -1);
                    Logger.WriteLine("not loading self " + myFilename, LogLevels.WARN);
                    Console.WriteLine("not loading self " + myFilename, LogLevels.WARN);
                    return false;
                }
                foreach (Type t in _loadedAssembly.GetTypes())
                {
                    if (t.IsClass && t.GetInterface("Veldezo.INVRAdapter") != null && 
                        !(t.IsSubclassOf(typeof(OCAdapter))))
                    {
                        _type = t;
                        // The protocol name comes from a throwaway instance, so an adapter whose
                        // constructor or Protocol() throws ends in the catch below and is not
                        // loaded.
                        _protocol = GetInstance().Protocol();
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                int lastBS = filename.LastIndexOf("\\");
                string myFilename = filename.Substring(lastBS + 1, filename.Length - lastBS - 1);
                Logger.WriteLine(String.Format("Exception in TryLoad for {0}: {1}", myFilename, e.Message), LogLevels.WARN);
                Console.WriteLine(String.Format("Exception in TryLoad for {0}: {1}", myFilename, e.Message), LogLevels.WARN);
                // GetTypes throws ReflectionTypeLoadException when some types cannot be loaded,
                // and its LoaderExceptions carry the underlying causes, so each one is logged
                // separately.
                if (e is ReflectionTypeLoadException)
                {
                    foreach (Exception rte in (e as ReflectionTypeLoadException).LoaderExceptions)
                    {
                        Logger.WriteLine(String.Format("LoaderException in TryLoad: {0}", rte.Message), LogLevels.WARN);
                        Console.WriteLine(String.Format("LoaderException in TryLoad: {0}", rte.Message), LogLevels.WARN);
                    }
                }
                return false;
            }
        }
    }

    class OCDriverManager
    {
        private static LoggerWrapper Logger = LoggerWrapper.GetInstance("OCAdapter", false);
        // Loads all drivers in the driver path
        // returns the number of drivers that were loaded
        public static int LoadDrivers(string path)
        {
            // A non-empty registry means drivers were already loaded, so the scan is skipped and
            // the existing count is returned.
            if (_drivers.Count==0)
            {
                Logger.WriteLine("LoadDrivers: \n"+path,LogLevels.WARN);
                List<string> dllFiles = Directory.GetFiles(path, "*.dll").ToList<string>();
                // A drivers.txt file in the folder replaces the directory listing. Every line in
                // it, taken as a file name relative to path, becomes a candidate.
                if (File.Exists(path + "\\drivers.txt")) 
                {
                    Logger.WriteLine("found drivers.txt file", LogLevels.WARN);
                    dllFiles.Clear();
                    StreamReader sr = new System.IO.StreamReader(path + "\\drivers.txt");
                    while (!sr.EndOfStream)
                        dllFiles.Add(path + "\\" + sr.ReadLine());
                    
                    Logger.WriteLine("added " + dllFiles.Count() + " adapters from drivers.txt file", LogLevels.WARN);
                    sr.Close();
                }
                Logger.WriteLine("checking " + dllFiles.Count + " adapter filenames", LogLevels.WARN);
                foreach(string driverFull in dllFiles)
                {
                    Trace.WriteLine("Trying to load : " + driverFull);
                    OCDriver drv = new OCDriver();
                    if (drv.TryLoad(driverFull))
                    {
                        Logger.WriteLine("adding driver - ClassName: " + drv.ClassName, LogLevels.WARN);
                        Trace.WriteLine("adding driver - ClassName: " + drv.ClassName + " " + DateTime.Now.ToLongTimeString());
                        try
                        {
                            // The first driver for a class name wins, and later files exposing the
                            // same full name are skipped.
                            if (!_drivers.ContainsKey(drv.ClassName))
                                _drivers.Add(drv.ClassName, drv);
                        }
                        catch (Exception e)
                        {
                            Logger.WriteLine("Exception adding", LogLevels.WARN);
                            Logger.WriteLine(e);
                            Console.WriteLine(e);
                        }
                    }
                }
            }
            // This is the total number registered, not just the number added by this call.
            return _drivers.Count;
        }
        public static void UnloadDrivers()
        {
            if (_drivers.Count > 0)
            {
                Logger.WriteLine("Unloading Drivers");
                _drivers.Clear();
            }
        }
        /// <summary>
        /// Keys are the full type names taken from OCDriver.ClassName.
        /// </summary>
        public static Veldezo.INVRAdapter Create(string className)
        {
            if (_drivers.ContainsKey(className))
            {
                return _drivers[className].GetInstance();
            }
            else
                return null;
        }
        private static Dictionary<string, OCDriver> _drivers = new Dictionary<string, OCDriver>();
    }
}
