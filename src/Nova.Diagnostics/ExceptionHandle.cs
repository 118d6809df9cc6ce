using System;
using System.Threading;
using System.Windows.Forms;

namespace Nova.Diagnostics
{
    /// <summary>
    /// 全局异常捕获：界面线程未处理的异常及非界面线程未处理的异常，以事件通知主窗口(记录日志并显示错误窗口)
    /// </summary>
    public static class ExceptionHandle
    {
        /// <summary>
        /// 异常处理委托
        /// </summary>
        /// <param name="sender">引发异常的对象</param>
        /// <param name="ex">异常</param>
        /// <param name="exText">异常的完整描述(类型、消息及调用栈)</param>
        public delegate void ExceptionEventHandler(object sender, Exception ex, string exText);

        /// <summary>
        /// 界面线程发生未处理的异常
        /// </summary>
        public static event ExceptionEventHandler UIExceptionEvent;

        /// <summary>
        /// 非界面线程发生未处理的异常
        /// </summary>
        public static event ExceptionEventHandler NonUIExceptionEvent;

        /// <summary>
        /// 捕获界面线程的异常(须在创建第一个窗口之前调用)
        /// </summary>
        public static void InitializeUIThreadExceptionHandler()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException -= OnThreadException;
            Application.ThreadException += OnThreadException;
        }

        /// <summary>
        /// 捕获非界面线程的异常
        /// </summary>
        public static void InitializeNonUIUnhandledExceptionHandler()
        {
            AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ExceptionEventHandler handler = UIExceptionEvent;
            if (handler != null)
            {
                handler(sender, e.Exception, e.Exception.ToString());
            }
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ExceptionEventHandler handler = NonUIExceptionEvent;
            Exception ex = e.ExceptionObject as Exception;
            if (handler != null)
            {
                handler(sender, ex, ex != null ? ex.ToString() : Convert.ToString(e.ExceptionObject));
            }
        }
    }
}
