/*
 * Writes error text to the trace listeners, prefixed with the name of the method that called
 * CurrentLog. That name is found by looking one frame up the stack.
 */
using System;
using System.Diagnostics;

namespace IP_Installer.Common
{
    class SystemExceptionHandler
    {
        private static volatile SystemExceptionHandler singleton = null;

        private SystemExceptionHandler()
        {
        }

        public static SystemExceptionHandler Instance
        {
            get
            {
                if (singleton == null)
                {
                    singleton = new SystemExceptionHandler();
                }
                return singleton;
            }
        }

        public void CurrentLog(String ex)
        {
            System.Reflection.MethodBase currentMethodInfo = new StackTrace().GetFrame(1).GetMethod();

            Trace.WriteLine("[" + currentMethodInfo.Name + "] : " + ex);
        }
    }
}
