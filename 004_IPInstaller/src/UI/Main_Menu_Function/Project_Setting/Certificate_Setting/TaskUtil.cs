/*
 * Starts an action on the thread pool through Task.Factory.StartNew and returns its Task. Any
 * exception is logged before it is passed on.
 */
using System;
using System.Threading.Tasks;
using IP_Installer.LogManager;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    public class TaskUtil
    {
        // 인자 없는 Action Delegate를 Parameter로 받아, 단순히 새로운 스레드에서 작업이 실행
        public static Task Start(Action action)
        {
            Action wrappedAction = () =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    LogManagerSingleton.Instance.WriteTempLog("TaskUtil Message :: " + ex.Message);
                    LogManagerSingleton.Instance.WriteTempLog("TaskUtil StackTrace :: " + ex.StackTrace);
                    // After logging, throw rethrows with its stack intact, so the returned Task
                    // ends Faulted and its awaiter sees the original exception.
                    throw;
                }
            };

            return Task.Factory.StartNew(wrappedAction);

        }
    }
}
