/*
 * Hands out one shared LanguageManager built from a language path, project name and class type,
 * and creates it under a lock on first use. A later request for a different project replaces the
 * shared instance with a new one. A request that finds an existing instance also overwrites its
 * class type, so all callers see the class type asked for last.
 */
namespace SollaTra.Language
{
    /// <summary>
    /// LanguageManager singleton class
    /// </summary>
   class LanguageInstance:LanguageManager
    {
        
        #region LanguageInstance class instance

        // declare the instance variable 
        private static volatile LanguageInstance langInstance = null;

        // declare an object syncRoot, to lock a object
        private static object syncRoot = new object();

        #endregion

        private LanguageInstance()
        {

        }
        private LanguageInstance(string langPath,string projectName,string classType)
            :base(langPath,projectName,classType)
        {
            
        }

        /// <summary>
        ///generte LanguageManager class instance
        /// good for .net 1.1 and .net2.0
        /// </summary>
        /// <returns></returns>
        public static LanguageInstance Instance(string langPath,string projectName,string classType)
        {
            if (langInstance == null)
            {
                lock (syncRoot)
                {
                    // Checked again inside the lock so that two threads that both pass the first
                    // test build only one instance.
                    if (langInstance == null)
                    {
                        langInstance = new LanguageInstance(langPath,projectName,classType);
                    }
                }
            }

            else
            {
                if (langInstance.ProjectName != projectName)
                {
                    lock (syncRoot)
                    {
                        langInstance = new LanguageInstance(langPath,projectName,classType);
                    }
                }
                langInstance.ClassType = classType;
            }
            return langInstance;
        }
        
    }
}
