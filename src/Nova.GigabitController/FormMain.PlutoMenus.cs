/*
 * Holds the main window's menu and toolbar handlers. They switch the program between the local
 * synchronized system, a remote asynchronous system picked from the system menu, and a demo test
 * system. These handlers share `_curSystemType`, `_proxy`, `_plutoSystemIP` and
 * `_plutoSystemInfo`. Every remote switch follows one order: unregister the proxy of the current
 * mode, close all module windows, change the system type, store the new target, then register and
 * refresh equipment only if registration succeeds. Module windows are created once, reused until
 * disposed, and two of their handlers share a guard flag so only one can open at a time.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO.Ports;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

using Net.MAC;

using Nova.Control;
using Nova.Control.Assist;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Play.Authorization;
using Nova.Pluto.Power;
using Nova.Resource.Language;
using Nova.Xml.Serialization;
using Nova.Updater;
using SyveTra.GigabitSystem;

namespace Nova.GigabitController
{
	public partial class FormMain : Form, ILCTFunctionForm
	{
		/// <summary>
		/// Customer and DeveloperSp both count as advanced logins; Normal and any other type do
		/// not. For example, a Customer in Asynchronous mode sees the logout item, LED, correction,
		/// client-settings and play-key entries. The same login sees neither the debug page nor the
		/// combine manager.
		/// </summary>
		private void ChangeToolStripStatus(UserLoginType curUserType)
		{
			bool isAdvanced = (curUserType == UserLoginType.Customer) || (curUserType == UserLoginType.DeveloperSp);
			ToolStripMenuItem_AdvanceLogin.Visible = !isAdvanced;
			ToolStripMenuItem_AdvanceLogout.Visible = isAdvanced;
			
			toolStripButton_LED.Visible = isAdvanced;
			toolStripButton_correction.Visible = isAdvanced;
			toolStripSeparator_correction.Visible = isAdvanced;

			ToolStripMenuItem_screenConfig.Visible = isAdvanced;
			ToolStripMenuItem_libManage.Visible = isAdvanced;
			ToolStripMenuItem_calibration.Visible = isAdvanced;
			ToolStripMenuItem_combineManager.Visible = isAdvanced;
			ToolStripMenuItem_colorRestore.Visible = isAdvanced;
			// Inside this branch `isAdvanced` is always true, so the debug page is visible only
			// for a DeveloperSp login.
			if (curUserType == UserLoginType.DeveloperSp)
			{
				ToolStripMenuItem_debugPage.Visible = isAdvanced;
			}
			else
			{
				ToolStripMenuItem_debugPage.Visible = false;
			}

			if (_curSystemType == SystemType.Asynchronous)
			{
				ToolStripMenuItem_combineManager.Visible = false;

				ToolStripMenuItem_ClientSet.Visible = isAdvanced;
				ToolStripMenuItem_PlayKey.Visible = isAdvanced;
			}
			else
			{
				// Outside Asynchronous mode the settings menu is hidden, and the client-settings
				// and play-key items keep whatever visibility they already had.
				toolStripMenuItem_setting.Visible = false;
			}
		}

		/// <summary>
		/// Drops back to a Normal login and re-applies menu visibility. The display-adjustment form
		/// is told about the change only while it still exists and is not disposed.
		/// </summary>
		private void ToolStripMenuItem_AdvanceLogout_Click(object sender, EventArgs e)
		{
			_userLoginInfo.UserLoginType = UserLoginType.Normal;
			ChangeToolStripStatus(_userLoginInfo.UserLoginType);

			if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
			{
				_displayAdjustment.CurUserLogonType = UserLoginType.Normal;
			}
		}

		/// <summary>
		/// These menu handlers forward to the matching toolbar handlers with null arguments, so the
		/// menu and the toolbar share one code path.
		/// </summary>
		private void ToolStripMenuItem_screenConfig_Click(object sender, EventArgs e)
		{
			toolStripButton_LED_Click(null, null);
		}

		private void ToolStripMenuItem_brightness_Click(object sender, EventArgs e)
		{
			toolStripButton_Brightness_Click(null, null);
		}

		private void ToolStripMenuItem_calibration_Click(object sender, EventArgs e)
		{
			toolStripButton_correction_Click(null, null);
		}

		private void ToolStripMenuItem_monitor_Click(object sender, EventArgs e)
		{
			toolStripButton_sysMonitor_Click(null, null);
		}

		private void ToolStripMenuItem_funcCard_Click(object sender, EventArgs e)
		{
			toolStripButton_functionCard_Click(null, null);
		}

		private void ToolStripMenuItem_globalParams_Click(object sender, EventArgs e)
		{
			toolStripButton_globalControl_Click(null, null);
		}

		private void FormMain_Click(object sender, EventArgs e)
		{
			BringToFront();
		}

		private void menuStrip_Main_MouseMove(object sender, MouseEventArgs e)
		{
		}

		private void toolStrip_Main_MouseMove(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// When a current child form is alive, brings the main window to the front. It then
		/// reorders the child window relative to the main window in the z-order, without moving,
		/// resizing or activating it.
		/// </summary>
		private void FormMain_Activated(object sender, EventArgs e)
		{
			if (!_isMainDeactivated && this._curForm != null && !this._curForm.IsDisposed)
			{
				this.BringToFront();
				FormMain.SetWindowPos((int)this._curForm.Handle, (int)base.Handle, 0, 0, 0, 0, FormMain.SWP_NOACTIVATE | FormMain.SWP_NOMOVE | FormMain.SWP_NOSIZE);
			}
		}

		private void FormMain_Deactivate(object sender, EventArgs e)
		{
			_isMainDeactivated = false;
		}

		/// <summary>
		/// The debug form is built once and reused. It gets a new instance, with the current proxy,
		/// port and port dictionary, only when it has never been created or has been disposed.
		/// </summary>
		private void ToolStripMenuItem_debugPage_Click(object sender, EventArgs e)
		{
			if (_frmDebuger == null || _frmDebuger.IsDisposed)
			{
				_frmDebuger = new FrmDebuger(_proxy, _selectedPortName, _scanBoardProp);
				_frmDebuger.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
			}
			
			_frmDebuger.Owner = this;
			_frmDebuger.StartPosition = FormStartPosition.CenterScreen;
			_frmDebuger.Show(this);
		}

		/// <summary>
		/// Switches back to the local system. It clears the remote selection and unchecks every
		/// remote entry; remote entries are recognised by a `PlutoSystemIPInfo` Tag.
		/// </summary>
		private void ToolStripMenuItem_LocalSystem_Click(object sender, EventArgs e)
		{
			this._plutoSystemInfo = "";
			this._plutoSystemIP = "";
			foreach (ToolStripItem toolStripItem in this.toolStripMenuItem_system.DropDownItems)
			{
				if (toolStripItem is ToolStripMenuItem && toolStripItem.Tag != null && toolStripItem.Tag is PlutoSystemIPInfo)
				{
					((ToolStripMenuItem)toolStripItem).Checked = false;
				}
			}
			this.ToolStripMenuItem_LocalSystem.Checked = true;

			// Only Asynchronous mode holds a network proxy to unregister; leaving TestSystem skips
			// this and goes straight to the switch below.
			if (this._curSystemType == SystemType.Asynchronous)
			{
				((LCTServerNetProxy)_proxy).UnRegister();
				CloseAllModule();
			}
			// If the program is already Synchronized, only the check marks change. Equipment is
			// refreshed only when registration succeeds.
			if (this._curSystemType != SystemType.Synchronized)
			{
				ChangeSystemType(SystemType.Synchronized);
				
				AddNoDeviceItem();
				ChangeSoftwareMode(true);
				this.ChangeSystemDisplay();
				if (this.RegisterToServer(SystemType.Synchronized))
				{
					this.OnEquipmentChangeEvent(null, null);
				}
			}
		}

		private void ToolStripMenuItem_SearchPlutoSystem_Click(object sender, EventArgs e)
		{
			// Old remote entries are gathered first and removed afterwards, because removing items
			// from the collection while enumerating it would throw.
			List<ToolStripItem> list = new List<ToolStripItem>();
			foreach (ToolStripItem toolStripItem in toolStripMenuItem_system.DropDownItems)
			{
				if (toolStripItem is ToolStripMenuItem)
				{
					if (toolStripItem.Tag != null && toolStripItem.Tag is PlutoSystemIPInfo)
					{
						list.Add(toolStripItem);
					}
				}
			}
			for (int i = 0; i < list.Count; i++)
			{
				this.toolStripMenuItem_system.DropDownItems.Remove(list[i]);
			}
			ToolStripMenuItem selectedItem = null;
			Form_SearchPlutoSystem form_SearchPlutoSystem = new Form_SearchPlutoSystem();
			form_SearchPlutoSystem.UpdateLanguage(this._frmMainLangFile, this._protocalLangFile);
			this._fontAdjust.Attach(form_SearchPlutoSystem);
			form_SearchPlutoSystem.SelectIP = this._localIP;
			DialogResult dialogResult = form_SearchPlutoSystem.ShowDialog(base.ParentForm);

			// The remote entries are rebuilt from `PlutoSystemList` after the dialog has closed,
			// whatever the dialog result.
			for (int i = 0; i < PlutoSystemList.Count; i++)
			{
				ToolStripMenuItem newItem = new ToolStripMenuItem(PlutoSystemList[i].IPAddress);
				newItem.Tag = PlutoSystemList[i];
				newItem.Text = PlutoSystemList[i].Name + " (" + PlutoSystemList[i].IPAddress + ")";
				// Inserting at Count - 1 keeps the menu's last item at the end. For example, with
				// 4 items the new entry goes to index 3 and the old last item moves to index 4.
				this.toolStripMenuItem_system.DropDownItems.Insert(this.toolStripMenuItem_system.DropDownItems.Count - 1, newItem);
				newItem.Click += this.PlutoSystemSys_Click;
				// On OK the chosen entry is found by matching both IP address and port. Otherwise
				// the entry for the connected remote IP is re-checked, but only in Asynchronous
				// mode and by IP alone.
				if (dialogResult == DialogResult.OK)
				{
					if (form_SearchPlutoSystem.SelectPlutoInfo.IPAddress == PlutoSystemList[i].IPAddress && form_SearchPlutoSystem.SelectPlutoInfo.Port == PlutoSystemList[i].Port)
					{
						selectedItem = newItem;
					}
				}
				else if (this._curSystemType == SystemType.Asynchronous && PlutoSystemList[i].IPAddress == this._plutoSystemIP)
				{
					newItem.Checked = true;
				}
			}
			form_SearchPlutoSystem.Dispose();
			// If OK was pressed but no rebuilt entry matches the chosen address and port, nothing
			// switches.
			if (dialogResult == DialogResult.OK && selectedItem != null)
			{
				this.ToolStripMenuItem_LocalSystem.Checked = false;
				selectedItem.Checked = true;
				this._plutoSystemInfo = selectedItem.Text;
				this._plutoSystemIP = ((PlutoSystemIPInfo)selectedItem.Tag).IPAddress;
				// The cast follows the mode: Synchronized holds a `LCTServerMessageProxy`, and any
				// other mode is treated as holding a `LCTServerNetProxy`.
				if (this._curSystemType == SystemType.Synchronized)
				{
					((LCTServerMessageProxy)_proxy).UnRegister();
					CloseAllModule();
				}
				else
				{
					((LCTServerNetProxy)_proxy).UnRegister();
					CloseAllModule();
				}
				if (this._curSystemType != SystemType.Asynchronous)
				{
					ChangeSystemType(SystemType.Asynchronous);
				}
				if (this.RegisterToServer(SystemType.Asynchronous))
				{
					this.OnEquipmentChangeEvent(null, null);
				}
			}
		}

		/// <summary>
		/// The result and the found info are read before the dialog is disposed. A null result
		/// leaves the menu and the connection untouched.
		/// </summary>
		private void ToolStripMenuItem_SearchSiteByIP_Click(object sender, EventArgs e)
		{
			Frm_SearchSystemByIP frm_SearchSystemByIP = new Frm_SearchSystemByIP();
			frm_SearchSystemByIP.UpdateLanguage(this._frmMainLangFile, this._protocalLangFile);
			this._fontAdjust.Attach(frm_SearchSystemByIP);
			frm_SearchSystemByIP.SelectIP = this._localIP;
			DialogResult dialogResult = frm_SearchSystemByIP.ShowDialog(base.ParentForm);
			PlutoSystemIPInfo curSearchInfo = frm_SearchSystemByIP.CurrentSearchInfo;
			frm_SearchSystemByIP.Dispose();

			if (curSearchInfo == null)
			{
				return;
			}

			// Every remote entry is unchecked here, before the search result is merged in.
			List<ToolStripItem> list = new List<ToolStripItem>();
			foreach (ToolStripItem toolStripItem in toolStripMenuItem_system.DropDownItems)
			{
				if (toolStripItem is ToolStripMenuItem)
				{
					if (toolStripItem.Tag != null && toolStripItem.Tag is PlutoSystemIPInfo)
					{
						((ToolStripMenuItem)toolStripItem).Checked = false;
						list.Add(toolStripItem);
					}
				}
			}

			PlutoSystemIPInfo plutoSystemIPInfo = null;
			bool isFound = false;
			ToolStripMenuItem existingItem = null;
			ToolStripMenuItem newItem = null;
			ToolStripMenuItem searchedItem = null;
			// Entries are matched by IP address and port together. A match is updated in place
			// rather than duplicated, so a system that now reports a new name keeps one menu entry
			// with refreshed text.
			for (int i = 0; i < list.Count; i++)
			{
				plutoSystemIPInfo = (PlutoSystemIPInfo)list[i].Tag;
				if (plutoSystemIPInfo.IPAddress == curSearchInfo.IPAddress && plutoSystemIPInfo.Port == curSearchInfo.Port)
				{
					isFound = true;
					existingItem = (ToolStripMenuItem)list[i];
					break;
				}
			}

			if (!isFound)
			{
				newItem = new ToolStripMenuItem(curSearchInfo.IPAddress);
				newItem.Tag = curSearchInfo;
				newItem.Text = curSearchInfo.Name + " (" + curSearchInfo.IPAddress + ")";
				this.toolStripMenuItem_system.DropDownItems.Insert(this.toolStripMenuItem_system.DropDownItems.Count - 1, newItem);
				newItem.Click += this.PlutoSystemSys_Click;

				searchedItem = newItem;
			}
			else
			{
				existingItem.Tag = curSearchInfo;
				existingItem.Text = curSearchInfo.Name + " (" + curSearchInfo.IPAddress + ")";

				searchedItem = existingItem;
			}

			if (dialogResult != DialogResult.OK)
			{
				if (this._curSystemType == SystemType.Asynchronous && curSearchInfo.IPAddress == this._plutoSystemIP)
				{
					searchedItem.Checked = true;
				}
			}

			if (dialogResult == DialogResult.OK)
			{
				// `searchedItem` is set by both branches above, so on OK this test always passes.
				if (searchedItem != null)
				{
					this.ToolStripMenuItem_LocalSystem.Checked = false;
					searchedItem.Checked = true;
					this._plutoSystemInfo = searchedItem.Text;
					this._plutoSystemIP = ((PlutoSystemIPInfo)searchedItem.Tag).IPAddress;
					if (this._curSystemType == SystemType.Synchronized)
					{
						((LCTServerMessageProxy)_proxy).UnRegister();
						CloseAllModule();
					}
					else
					{
						((LCTServerNetProxy)_proxy).UnRegister();
						CloseAllModule();
					}
					if (this._curSystemType != SystemType.Asynchronous)
					{
						ChangeSystemType(SystemType.Asynchronous);
					}
					if (this.RegisterToServer(SystemType.Asynchronous))
					{
						this.OnEquipmentChangeEvent(null, null);
					}
				}
			}
		}

		/// <summary>
		/// Clicking the entry that is already checked does nothing. Otherwise all remote entries
		/// are unchecked before the login dialog appears.
		/// </summary>
		private void PlutoSystemSys_Click(object sender, EventArgs e)
		{
			if (sender == null) return;
			
			if (((ToolStripMenuItem)sender).Checked)
			{
				return;
			}
			foreach (ToolStripItem toolStripItem in this.toolStripMenuItem_system.DropDownItems)
			{
				if (toolStripItem is ToolStripMenuItem)
				{
					if (toolStripItem.Tag != null && toolStripItem.Tag is PlutoSystemIPInfo)
					{
						((ToolStripMenuItem)toolStripItem).Checked = false;
					}
				}
			}
			string text = "";
			if (!CustomTransform.GetLanguageString("ConnectingServer", _hsLangTable, out text))
			{
				text = "正在连接服务...";
			}
			this.toolStripStatusLabel_ServerStatus.ForeColor = Color.Black;
			this.toolStripStatusLabel_ServerStatus.Text = text;
			// Pumps pending messages so the connecting text is painted before the modal login
			// dialog opens.
			Application.DoEvents();
			
			string systemInfo = ((ToolStripMenuItem)sender).Text;
			string ipaddress = ((PlutoSystemIPInfo)((ToolStripMenuItem)sender).Tag).IPAddress;
			string clientKey = ((PlutoSystemIPInfo)((ToolStripMenuItem)sender).Tag).ClientKey;
			int port = ((PlutoSystemIPInfo)((ToolStripMenuItem)sender).Tag).Port;
			// The login dialog gets the entry's address, port and stored client key. If it is
			// cancelled the handler returns, leaving all remote entries unchecked and the
			// connecting text in the status bar.
			using (Frm_ConnectLogin frm_ConnectLogin = new Frm_ConnectLogin(this._localIP, this._localPort))
			{
				frm_ConnectLogin.RemoteIp = ipaddress;
				frm_ConnectLogin.RemotePort = port;
				frm_ConnectLogin.OldPassword = clientKey;
				frm_ConnectLogin.UpdateLanguage(this._frmMainLangFile, this._protocalLangFile);
				this._fontAdjust.Attach(frm_ConnectLogin);
				if (frm_ConnectLogin.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
			}
			this.ToolStripMenuItem_LocalSystem.Checked = false;
			((ToolStripMenuItem)sender).Checked = true;
			if (this._curSystemType == SystemType.Synchronized)
			{
				((LCTServerMessageProxy)_proxy).UnRegister();
				CloseAllModule();
			}
			else
			{
				((LCTServerNetProxy)_proxy).UnRegister();
				CloseAllModule();
			}
			if (this._curSystemType != SystemType.Asynchronous)
			{
				ChangeSystemType(SystemType.Asynchronous);
			}
			// Here the target is stored after the system type changes and just before
			// registration, which reads the new target.
			this._plutoSystemInfo = systemInfo;
			this._plutoSystemIP = ipaddress;
			if (this.RegisterToServer(SystemType.Asynchronous))
			{
				this.OnEquipmentChangeEvent(null, null);
			}
		}

		/// <summary>
		/// Does nothing unless the proxy is a network proxy. The detail form is created once and
		/// reused.
		/// </summary>
		private void linkLabel_DetailInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (!(this._proxy is LCTServerNetProxy))
			{
				return;
			}
			if (this._frmConnectInfo == null)
			{
				this._frmConnectInfo = new FrmConnectInfo();
			}
			Point point = this.linkLabel_DetailInfo.Parent.PointToScreen(this.linkLabel_DetailInfo.Location);
			// Places the detail form 5 pixels right of and 20 pixels below the link's top-left
			// corner on screen.
			int x = point.X + 5;
			int y = point.Y + 20;
			this._frmConnectInfo.Location = new Point(x, y);
			// The form is shown fully transparent, then set to 0.95 opacity. TopMost is set and
			// cleared at once to raise it above other windows without keeping it on top.
			this._frmConnectInfo.Opacity = 0.0;
			this._frmConnectInfo.Show();
			this._frmConnectInfo.Opacity = 0.95;
			this._frmConnectInfo.TopMost = true;
			this._frmConnectInfo.BringToFront();
			this._frmConnectInfo.TopMost = false;
			this._frmConnectInfo.Activate();
			this._frmConnectInfo.SetFrmRegion();
			this._frmConnectInfo.UpdateLanguage(this._frmMainLangFile, this._protocalLangFile);
			this._fontAdjust.Attach(this._frmConnectInfo);
			// The grid is set up after language and font are applied, and only then filled from
			// the proxy's equipment table.
			this._frmConnectInfo.InitializationDataGridView();
			if (this._proxy != null)
			{
				this._frmConnectInfo.UpdateConnectInfo(this._proxy.EquipmentTable);
				return;
			}
			this._frmConnectInfo.UpdateConnectInfo(null);
		}

		private void label_noScreenInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SearchPlutoSystem();
		}

		private void ToolStripMenuItem_pointDetect_Click(object sender, EventArgs e)
		{
			toolStripButton_pointDetect_Click(null, null);
		}

		private void ToolStripMenuItem_prestorePicture_Click(object sender, EventArgs e)
		{
			// `Interlocked.Exchange` returns the old value, so a nonzero result means another
			// handler sharing `_stripBtLockState` holds it and this click is ignored. The flag is
			// released at the end.
			if (Interlocked.Exchange(ref _stripBtLockState, 1) != 0)
			{
				return;
			}
			if (_frmStroeSetting == null || _frmStroeSetting.IsDisposed)
			{
				this._frmStroeSetting = new FrmStoreSetting();
				this._frmStroeSetting.ServerProxy = this._proxy;
				// Creates an empty preset dictionary in the program config when there is none, so
				// the form is never given a null dictionary.
				if (_programConfig.PicturePrestoreConfigDict == null)
				{
					_programConfig.PicturePrestoreConfigDict = new SerializableDictionary<string, PicturePrestoreConfig>();
				}
				this._frmStroeSetting.PicturePrestoreConfigDict = _programConfig.PicturePrestoreConfigDict;
				_frmStroeSetting.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
			}
			_frmStroeSetting.IsDemoMode = _isDemoMode;
			_frmStroeSetting.UpdateLanguage(_frmStroeSettingFile, _protocalLangFile);
			_frmStroeSetting.UpdateFont(_softwareFont);
			// The form is centred and shown only when `HideOtherModules` reports success for this
			// module.
			if (HideOtherModules(FormMain.CurDisplayModule.PicturePrestore))
			{
				SetChildFrmShowCenter(this, this._frmStroeSetting);
			}
			Interlocked.Exchange(ref _stripBtLockState, 0);
		}

		/// <summary>
		/// Toggles demo mode: modules are closed and the proxy terminated before any new proxy is
		/// built.
		/// </summary>
		private void ToolStripMenuItem_enterDemo_Click(object sender, EventArgs e)
		{
			CloseAllModule();
			TerminateServerProxy();
			string text = "";
			// On entry the current type is saved in `_lastSystemType` so leaving demo mode can
			// rebuild that proxy. For example, entering from Asynchronous stores Asynchronous, and
			// leaving re-initialises and registers Asynchronous.
			if (this._curSystemType != SystemType.TestSystem)
			{
				this._lastSystemType=this._curSystemType;
				InitalizeServerProxy(SystemType.TestSystem);
				this.RegisterToServer(SystemType.TestSystem);
				if (!CustomTransform.GetLanguageString("ExitDemoMode", _hsLangTable, out text))
				{
					text = "退出演示模式";
				}
			}
			else
			{
				InitalizeServerProxy(_lastSystemType);
				this.RegisterToServer(this._lastSystemType);
				if (!CustomTransform.GetLanguageString("EnterDemoMode", _hsLangTable, out text))
				{
					text = "进入演示模式";
				}
				this.Text = this._windowsName;
			}
			// After either branch a reconnect runs, the menu text flips between the enter and exit
			// labels, and equipment is refreshed.
			toolStripMenuItem_Reconnect_Click(null, null);
			this.ToolStripMenuItem_enterDemo.Text = text;
			this.OnEquipmentChangeEvent(null, null);
		}

		/// <summary>
		/// The control-log preview opens only when a monitor form exists, using the stored control
		/// time and results.
		/// </summary>
		private void linkLabel_LastCtrlInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (this._frmMonitor != null)
			{
				this._frmMonitor.OpenCtrlLogPreviewFrm(this, this._curCtrlTime, this._ctrlResDic);
			}
		}

		private void ToolStripMenuItem_colorRestore_Click(object sender, EventArgs e)
		{
			// Same guard as the prestore handler: both share `_stripBtLockState`, so only one of
			// these modules can be opening at a time.
			if (Interlocked.Exchange(ref _stripBtLockState, 1) != 0)
			{
				return;
			}
			if (_frmColorRestore == null || _frmColorRestore.IsDisposed)
			{
				this._frmColorRestore = new Frm_ColorRestore();
				this._frmColorRestore.ServerProxy = this._proxy;
				this._frmColorRestore.SelectedPortName = this.SelectedPortName;
				this._frmColorRestore.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
			}
			_frmColorRestore.IsDemoMode = _isDemoMode;
			_frmColorRestore.UpdateLanguage(_frmColorRestoreFile, _protocalLangFile);
			_frmColorRestore.UpdateFont(_softwareFont);
			if (HideOtherModules(CurDisplayModule.ColorRestroe))
			{
				SetChildFrmShowCenter(this, this._frmColorRestore);
			}
			Interlocked.Exchange(ref _stripBtLockState, 0);
		}

		/// <summary>
		/// `CheckIpChange` updates `SelectLocalIPPara` through the ref parameter. A detected change
		/// is acted on only in Asynchronous mode with a network proxy, under `_lockNet`.
		/// </summary>
		private void timer_CheckIP_Tick(object sender, EventArgs e)
		{
			if (this.CheckIpChange(ref SelectLocalIPPara))
			{
				lock (_lockNet)
				{
					if (this._curSystemType == SystemType.Asynchronous && this._proxy is LCTServerNetProxy)
					{
						// The local IP and the proxy's server IP are both updated before the
						// server is re-initialised, so the server restarts on the new address.
						LocalIP = SelectLocalIPPara.ServerIP;
						((LCTServerNetProxy)_proxy).ServerIp = SelectLocalIPPara.ServerIP;
						InitalizeServer();
					}
				}
			}
		}

		/// <summary>
		/// The dialogs opened in `using` blocks here and below are disposed as soon as they close.
		/// </summary>
		private void ToolStripMenuItem_NetConfig_Click(object sender, EventArgs e)
		{
			using (Frm_NetSetting frm_NetSetting = new Frm_NetSetting())
			{
				frm_NetSetting.Proxy = this._proxy;
				frm_NetSetting.UpdateLanguage(this._frmMainLangFile, this._protocalLangFile);
				this._fontAdjust.Attach(frm_NetSetting);
				frm_NetSetting.ShowDialog(this);
			}
		}

		private void ToolStripMenuItem_RefreshConfig_Click(object sender, EventArgs e)
		{
			using (Frm_ResolutionSetting frm_ResolutionSetting = new Frm_ResolutionSetting())
			{
				frm_ResolutionSetting.Proxy = this._proxy;
				frm_ResolutionSetting.GraphicsDVIInfo = this._graphicsDVIPortInfo;
				frm_ResolutionSetting.UpdateLanguage(this._frmMainLangFile, this._protocalLangFile);
				this._fontAdjust.Attach(frm_ResolutionSetting);
				frm_ResolutionSetting.ShowDialog(this);
			}
		}

		private void ToolStripMenuItem_PlayLang_Click(object sender, EventArgs e)
		{
			using (Frm_ClientLangUpdate frm_ClientLangUpdate = new Frm_ClientLangUpdate())
			{
				frm_ClientLangUpdate.Proxy = this._proxy;
				frm_ClientLangUpdate.UpdateLanguage(this._frmMainLangFile, this._protocalLangFile);
				this._fontAdjust.Attach(frm_ClientLangUpdate);
				frm_ClientLangUpdate.ShowDialog(this);
			}
		}

		/// <summary>
		/// Hides its own menu entry before opening the dialog; nothing in this handler shows it
		/// again.
		/// </summary>
		private void ToolStripMenuItem_MAC_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem_MAC.Visible = false;

			using (Frm_MACConfig frm_MACConfig = new Frm_MACConfig())
			{
				frm_MACConfig.Proxy = this._proxy;
				frm_MACConfig.ShowDialog(this);
			}
		}

		private void ToolStripMenuItem_PlayKey_Click(object sender, EventArgs e)
		{
			Frm_PlayAuthorization frm_PlayAuthorization = new Frm_PlayAuthorization();
			// Subscribes the main form to the dialog's authorization event before the dialog
			// opens, so changes made in the dialog reach the main form.
			frm_PlayAuthorization.SetPlayAuthorizationEvent += OnSetPlayAuthorizationEvent;
			frm_PlayAuthorization.Proxy = this._proxy;
			frm_PlayAuthorization.UpdateLanguage(this._frmMainLangFile, this._protocalLangFile);
			this._fontAdjust.Attach(frm_PlayAuthorization);
			frm_PlayAuthorization.ShowDialog(this);
		}

		private void ToolStripMenuItem_SoftwareConfig_Click(object sender, EventArgs e)
		{
			// Offers the IP of each listed network parameter. A null list gives the dialog an
			// empty address list.
			List<ServerParameter> parameterList = IPHelper.GetIPParameterList();
			List<string> list = new List<string>();
			if (parameterList != null)
			{
				for (int i = 0; i < parameterList.Count; i++)
				{
					list.Add(parameterList[i].ServerIP);
				}
			}
			Frm_ConfigNetListenInfo frm_ConfigNetListenInfo = new Frm_ConfigNetListenInfo(list, this._localIP, this._localPort, this._localFilePort);
			frm_ConfigNetListenInfo.UpdateLanaguage(this._frmMainLangFile);
			this._fontAdjust.Attach(frm_ConfigNetListenInfo);
			// Settings are applied only on OK and when at least one of IP, command port or file
			// port differs. For example, changing only the file port still saves the config and
			// restarts the server.
			if (frm_ConfigNetListenInfo.ShowDialog(this) == DialogResult.OK && (this._localIP != frm_ConfigNetListenInfo.CurSeletedIP || this._localPort != frm_ConfigNetListenInfo.CurCmdPort || this._localFilePort != frm_ConfigNetListenInfo.CurFilePort))
			{
				LocalIP = frm_ConfigNetListenInfo.CurSeletedIP;
				this._localPort = frm_ConfigNetListenInfo.CurCmdPort;
				this._localFilePort = frm_ConfigNetListenInfo.CurFilePort;
				// Values are written to `SysConfig` and saved before the listen parameters are
				// recomputed, then pushed to a running network proxy.
				SysConfig.sysData.ServerIP = frm_ConfigNetListenInfo.CurSeletedIP;
				SysConfig.sysData.ServerCmdPort = frm_ConfigNetListenInfo.CurCmdPort;
				SysConfig.sysData.ServerFilePort = frm_ConfigNetListenInfo.CurFilePort;
				SysConfig.SaveInfo();
				this.GetNetListenInfo(parameterList, ref SelectLocalIPPara);
				// The proxy receives only the IP and command port; the file port is stored but not
				// passed to it here.
				if (this._curSystemType == SystemType.Asynchronous && this._proxy is LCTServerNetProxy)
				{
					((LCTServerNetProxy)_proxy).ServerIp = this._localIP;
					((LCTServerNetProxy)_proxy).ServerPort = this._localPort;
					InitalizeServer();
				}
			}
		}

		private void ToolStripMenuItem_MainBoardPower_Click(object sender, EventArgs e)
		{
			toolStripButton_MainBoardPower_Click(null, null);
		}

		/// <summary>
		/// The power dialog works through the current proxy on the selected port.
		/// </summary>
		private void toolStripButton_MainBoardPower_Click(object sender, EventArgs e)
		{
			using (Frm_PowerAdjust frm_PowerAdjust = new Frm_PowerAdjust())
			{
				frm_PowerAdjust.Proxy = this._proxy;
				frm_PowerAdjust.CommPort = _selectedPortName;
				frm_PowerAdjust.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
				frm_PowerAdjust.UpdateFont(_softwareFont);
				_fontAdjust.Attach(frm_PowerAdjust);
				frm_PowerAdjust.ShowDialog(this);
			}
		}

		private void ToolStripMenuItem_SetParamer_Click(object sender, EventArgs e)
		{
			using (Frm_ParameterSetting frm_ParameterSetting = new Frm_ParameterSetting(this._proxy, this._selectedPortName))
			{
				frm_ParameterSetting.ShowDialog(this);
			}
		}

		private void ToolStripMenuItem_CheckUpdate_Click(object sender, EventArgs e)
		{
			// Both app-setting keys must exist: a missing key returns null, and the `ToString`
			// call then throws.
			string configProductCode = ConfigurationManager.AppSettings["productCode"].ToString();
			string serverAddr = ConfigurationManager.AppSettings["serverAddr"].ToString();
			// Removes the fixed prefix from the window title, and the remainder is passed as the
			// current version.
			string softwareVersion = this._windowsName.Replace("SyveTra-Pluto", "");
			this._frmDownLoad = new Frm_ProgramUpdate(serverAddr, configProductCode, softwareVersion, null, true);
			// The download folder is a static setting, set after the updater is built but before
			// it is shown. It points to a subfolder of the user's personal documents folder.
			Frm_ProgramUpdate.DownLoadSaveFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\NovaDownload\\SyveTra-Pluto";
			this._frmDownLoad.StartPosition = FormStartPosition.CenterScreen;
			this._frmDownLoad.UpdateLanguage(this._frmMainLangFile);
			this._frmDownLoad.UpdateFont(this._softwareFont);
			this._frmDownLoad.ShowDialog();
		}

		private void linkLabel_SearchPlutoSystem_Click(object sender, EventArgs e)
		{
			SearchPlutoSystem();
		}

		/// <summary>
		/// Releases the designer's component container only on an explicit dispose, then lets the
		/// base form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
