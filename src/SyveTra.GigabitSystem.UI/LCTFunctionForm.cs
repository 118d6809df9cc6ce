/*
 * Base form for module windows. It loads window texts and a per-class string table, applies a
 * window font, marks the caption in demo mode, and runs jobs on the thread pool with results
 * posted back to the UI thread. Until UpdateLanguage has loaded the table, GetText has no loaded
 * strings to look up. Caption handling strips the demo suffix before adding it again, so toggling
 * IsDemoMode or reloading the language never doubles it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模块窗口的公共部分：界面语言(窗口节点及“类名_String”字符串表)、字体、演示模式的标题，
    /// 在工作线程上执行硬件操作并回到界面线程显示结果
    /// </summary>
    public class LCTFunctionForm : Form, ILCTFunctionForm
    {
        #region 字段
        /// <summary>
        /// 演示模式下标题的后缀
        /// </summary>
        private const string DEMO_MODE_SUFFIX = "(No Hardware)";

        private readonly FontAdjuster _fontAdjust = new FontAdjuster();
        /// <summary>
        /// Stays null until UpdateLanguage reads the string table into it.
        /// </summary>
        private Hashtable _hsLangTable = null;
        private bool _isDemoMode = false;
        #endregion

        #region 属性
        /// <summary>
        /// 是否为演示模式(无硬件，由演示代理模拟)：标题加“(No Hardware)”
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsDemoMode
        {
            get { return _isDemoMode; }
            set
            {
                _isDemoMode = value;
                // The caption is recomputed on every set, even when the value is unchanged.
                ShowCaption();
            }
        }
        #endregion

        #region 语言及字体
        /// <summary>
        /// 更新界面语言
        /// </summary>
        /// <param name="langFileName">窗口语言文件</param>
        /// <param name="proxyLangName">通讯代理语言文件</param>
        public virtual bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Window texts are loaded first, then the section named after the runtime class plus
            // "_String". A derived form such as LoadProgramsForm therefore reads
            // "LoadProgramsForm_String".
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, GetType().Name + "_String", ref _hsLangTable);
            // Loading the language can replace Text, so the demo suffix is applied again
            // afterwards.
            ShowCaption();
            return true;
        }

        /// <summary>
        /// 更新窗口字体
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            // Attach is called on every update before the new font is applied.
            _fontAdjust.Attach(this);
            _fontAdjust.UpdateFont(windowFont);
            return true;
        }

        /// <summary>
        /// 语言表中的字符串，表中没有时为中文缺省值
        /// </summary>
        protected string GetText(string key, string defaultText)
        {
            return CustomTransform.GetLanguageString(key, _hsLangTable, defaultText);
        }

        /// <summary>
        /// 显示提示消息
        /// </summary>
        protected void ShowMessage(string key, string defaultText)
        {
            CustomMessageBox.ShowCustomMessageBox(this, GetText(key, defaultText));
        }

        /// <summary>
        /// 显示操作结果：成功时为提示，失败时为错误
        /// </summary>
        protected void ShowMessage(string text, bool isOK)
        {
            CustomMessageBox.ShowCustomMessageBox(this, text, isOK);
        }

        private void ShowCaption()
        {
            // For example, Text "加载程序(No Hardware)" with demo mode off becomes "加载程序", and with it
            // on stays unchanged.
            string caption = Text.EndsWith(DEMO_MODE_SUFFIX) ? Text.Substring(0, Text.Length - DEMO_MODE_SUFFIX.Length) : Text;
            Text = _isDemoMode ? caption + DEMO_MODE_SUFFIX : caption;
        }
        #endregion

        #region 工作线程
        /// <summary>
        /// 在工作线程上执行硬件操作，完成后在界面线程上执行done(窗口已关闭时不执行)
        /// </summary>
        protected void RunJob<T>(Func<T> job, Action<T> done)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                // job runs on a pool thread and must not touch controls; its result reaches done
                // only through InvokeOnUI.
                T result = job();
                InvokeOnUI(() => done(result));
            });
        }

        /// <summary>
        /// 在界面线程上执行(窗口已关闭时不执行)
        /// </summary>
        protected void InvokeOnUI(Action action)
        {
            try
            {
                // BeginInvoke needs a live handle. If the form closes between this check and the
                // call, the InvalidOperationException is swallowed and done is dropped.
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(action);
                }
            }
            catch (InvalidOperationException)
            {
            }
        }
        #endregion
    }
}
