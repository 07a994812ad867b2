/*
 * Keeps one shared LanguageManager subclass, keyed by project name. Instance reuses the current
 * object while the requested projectName equals its ProjectName, and otherwise replaces it. On
 * every call it overwrites ClassType with the given value. langPath matters only when a new object
 * is created.
 */
using System;

namespace SollaTra.DataConvert.Language
{
    internal class LanguageInstance : LanguageManager
    {
        private static volatile LanguageInstance langInstance = null;
        private static object syncRoot = new Object();

        private LanguageInstance()
        { }

        private LanguageInstance(string langPath, string projectName, string classType) :
            base(langPath, projectName, classType)
        { }

        public static LanguageInstance Instance(string langPath, string projectName, string classType) 
        {
            LanguageInstance current;
            if (langInstance == null)
            {
                lock (syncRoot)
                {
                    // Both branches take the lock, so the outer null test only chooses the branch.
                    // A reference returned earlier still sees ClassType changed by later calls for
                    // the same project.
                    if (langInstance == null || langInstance.ProjectName != projectName)
                    {
                        langInstance = new LanguageInstance(langPath, projectName, classType);
                    }
                    langInstance.ClassType = classType;
                    current = langInstance;
                }
            }
            else
            {
                lock (syncRoot)
                {
                    if (langInstance.ProjectName != projectName)
                    {
                        langInstance = new LanguageInstance(langPath, projectName, classType);
                    }

                    langInstance.ClassType = classType;
                    current = langInstance;
                }
            }
            return current;
        }
    }
}
