namespace DiagnosisToolLauncher
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Windows.Forms;

	///////////////////////////////////////////////////////////////////////////////

	public class MainForm : Form
	{
		[DllImport("user32")]
		private static extern bool BringWindowToTop(IntPtr hWnd);

		private class SocketState
		{
			internal readonly Socket	ClientSocket;
			internal readonly byte[]	Buffer;

			///////////////////////////////////////////////////////////////////////

			internal SocketState(Socket clientSocket, byte[] buffer)
			{
				this.ClientSocket	= clientSocket;
				this.Buffer			= buffer;
			}
		}
		///////////////////////////////////////////////////////////////////////////

		private State								_state;
		private Process								_process;
		private Logfile								_logfile;
		private Socket								_socket;
		private Dictionary<int, string>				_tempFiles = new Dictionary<int, string>();
		private PerformanceCounter[]				_perfCounters;
		private string[]							_perfCounterFormat;
		private bool								_bPerfCountersMissingLogged;

		///////////////////////////////////////////////////////////////////////////

		public MainForm()
		{
			this.InitializeComponent();

			try
			{
				IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
				Exception exception = null;

				for (int index = 0; index < hostEntry.AddressList.Length; index++)
				{
					try
					{
						exception = null;
						IPEndPoint localEP = new IPEndPoint(hostEntry.AddressList[index], 0);

						_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
						_socket.Bind(localEP);
						_socket.Listen(100);
						break;
					}
					catch (Exception e)
					{
						exception = e;

						if (_socket != null)
						{
							_socket.Close();
						}
					}
				}

				if (exception != null)
				{
					throw exception;
				}

				try
				{
					_perfCounters = new PerformanceCounter[]
					{
						new PerformanceCounter("Process", "% Processor Time"),
						new PerformanceCounter("Process", "Working Set"),
						new PerformanceCounter("Process", "Page File Bytes"),
						new PerformanceCounter("Process", "Thread Count"),
						new PerformanceCounter(".NET CLR Memory", "Gen 0 heap size"),
						new PerformanceCounter(".NET CLR Memory", "Gen 1 heap size"),
						new PerformanceCounter(".NET CLR Memory", "Gen 2 heap size"),
						new PerformanceCounter(".NET CLR Memory", "Large Object Heap size")
					};
					
					_perfCounterFormat = new string[]
					{
						"{0:0} %",
						"{0:0} Bytes",
						"{0:0} Bytes",
						"{0:0}",
						"{0:0} Bytes",
						"{0:0} Bytes",
						"{0:0} Bytes",
						"{0:0} Bytes"
					};
				}
				catch
				{
					_perfCounterFormat = new string[0];
					_perfCounters = new PerformanceCounter[0];
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(1);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			this.CenterToScreen();

			try
			{
				_executablePathTextBox.Text		= DiagnosisToolLauncher.Properties.Settings.Default.ExecutablePath;
				_commandLineArgumentsTextBox.Text = DiagnosisToolLauncher.Properties.Settings.Default.CommandLineArguments;
				_exceptionsCheckBox.Checked		= DiagnosisToolLauncher.Properties.Settings.Default.Exceptions;
				_memoryInformationCheckBox.Checked = DiagnosisToolLauncher.Properties.Settings.Default.MemoryInformation;
				_timeNumericUpDown.Value		= DiagnosisToolLauncher.Properties.Settings.Default.DiscardTime;
			}
			catch
			{
				_resetToDefaultsButton_Click(this,
					EventArgs.Empty);
			}

			this.UpdateControlStates();
		}

		///////////////////////////////////////////////////////////////////////////

		private void SetState(
			State state)
		{
			if (state != _state)
			{
				_state = state;
				this.UpdateControlStates();

				_perfCounterTimer.Enabled = (_state == State.Running) && _memoryInformationCheckBox.Checked;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void UpdateControlStates()
		{
			switch (_state)
			{
				case State.NotRunning:
				{
					_startupSettingsGroupBox.Enabled	= true;
					_logfileContentGroupBox.Enabled		= true;

					_statusTextBox.Text					= "Not running";
					_runButton.Enabled					= true;
					_addMarkerButton.Enabled			= false;
					_quitButton.Enabled					= false;
					_killButton.Enabled					= false;
					_closeButton.Enabled				= true;
					break;
				}

				case State.WaitingForConnection:
				{
					_startupSettingsGroupBox.Enabled	= false;
					_logfileContentGroupBox.Enabled		= false;

					_statusTextBox.Text					= "Waiting for connection";
					_runButton.Enabled					= false;
					_addMarkerButton.Enabled			= false;
					_quitButton.Enabled					= true;
					_killButton.Enabled					= true;
					_closeButton.Enabled				= false;
					break;
				}

				case State.Running:
				{
					_startupSettingsGroupBox.Enabled	= false;
					_logfileContentGroupBox.Enabled		= false;

					_statusTextBox.Text					= "Running";
					_runButton.Enabled					= false;
					_addMarkerButton.Enabled			= true;
					_quitButton.Enabled					= true;
					_killButton.Enabled					= true;
					_closeButton.Enabled				= false;
					break;
				}
			}

			_logfileSizeTextBox.Text					= (_logfile != null) ? string.Format("{0} KB", _logfile.Size / 1024) : "n.a.";
			_viewButton.Enabled							= (_logfile != null);
			_saveButton.Enabled							= (_logfile != null);
		}

		///////////////////////////////////////////////////////////////////////////

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);

			if (!_closeButton.Enabled)
			{
				e.Cancel = true;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void _executablePathButton_Click(object sender, EventArgs e)
		{
			_executablePathFileDialog.FileName = _executablePathTextBox.Text;

			if (_executablePathFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				_executablePathTextBox.Text = _executablePathFileDialog.FileName;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void _resetToDefaultsButton_Click(object sender, EventArgs e)
		{
			_exceptionsCheckBox.Checked		= true;
			_memoryInformationCheckBox.Checked = true;
			_timeNumericUpDown.Value		= 10;
		}

		///////////////////////////////////////////////////////////////////////////

		private void _runButton_Click(object sender, EventArgs e)
		{
			try
			{
				_logfile =
					new Logfile((int) _timeNumericUpDown.Value);

				ProcessStartInfo processStartInfo =
					new ProcessStartInfo(_executablePathTextBox.Text, _commandLineArgumentsTextBox.Text);

				processStartInfo.EnvironmentVariables["COR_ENABLE_PROFILING"]			= "1";
				processStartInfo.EnvironmentVariables["COR_PROFILER"]					= "{803135C2-106A-4a6a-AAFC-6F6E35026B5F}";
				processStartInfo.EnvironmentVariables["COMPLUS_ProfAPI_ProfilerCompatibilitySetting"] = "EnableV2Profiler";
				processStartInfo.EnvironmentVariables["DiagnosisTool_Host"]				= ((IPEndPoint) _socket.LocalEndPoint).Address.ToString();
				processStartInfo.EnvironmentVariables["DiagnosisTool_Port"]				= ((IPEndPoint) _socket.LocalEndPoint).Port.ToString();
				processStartInfo.EnvironmentVariables["DiagnosisTool_Exceptions"]		= _exceptionsCheckBox.Checked ? "1" : "0";
				processStartInfo.EnvironmentVariables["DiagnosisTool_MemoryInformation"] = _memoryInformationCheckBox.Checked ? "1" : "0";
				processStartInfo.UseShellExecute										= false;

				_process				= new Process();
				_process.StartInfo		= processStartInfo;
				_process.EnableRaisingEvents = true;
				_process.Exited			+= this.OnProcessExited;
				_process.Start();
				this.SetState(State.WaitingForConnection);

				_socket.BeginAccept(this.AcceptCallback,
					null);

				foreach (PerformanceCounter perfCounter in _perfCounters)
				{
					perfCounter.InstanceName = _process.ProcessName;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.SetState(State.NotRunning);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void AcceptCallback(IAsyncResult ar)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AsyncCallback(this.AcceptCallback),
					ar);

				return;
			}

			SocketState socketState = new SocketState(_socket.EndAccept(ar), new byte[8192]);

			socketState.ClientSocket.BeginReceive(
				socketState.Buffer,
				0,
				socketState.Buffer.Length,
				SocketFlags.None,
				this.ReceiveCallback,
				socketState);

			this.SetState(State.Running);
		}

		///////////////////////////////////////////////////////////////////////////

		private void ReceiveCallback(IAsyncResult ar)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AsyncCallback(this.ReceiveCallback),
					ar);

				return;
			}

			try
			{
				SocketState socketState		= (SocketState) ar.AsyncState;
				int			bytesRead		= socketState.ClientSocket.EndReceive(ar);

				if (bytesRead > 0)
				{
					byte[]	buffer = new byte[bytesRead];

					Array.Copy(socketState.Buffer, buffer,
						bytesRead);

					_logfile.AddProfilerData(buffer);
					this.UpdateControlStates();

					// Start listening for more data from the unmanaged profiler.
					socketState.ClientSocket.BeginReceive(
						socketState.Buffer,
						0,
						socketState.Buffer.Length,
						SocketFlags.None,
						this.ReceiveCallback,
						socketState);
				}
				else
				{
					socketState.ClientSocket.Close();
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void OnProcessExited(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(this.OnProcessExited),
					new object[] { sender, e });

				return;
			}

			this.SetState(State.NotRunning);

			if (MessageBox.Show(this,
				"The process has now exited. Do you want to save the collected log information?",
				this.Text,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				this._saveButton_Click(this,
					EventArgs.Empty);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void _killButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (_process != null)
				{
					_process.Kill();
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void _closeButton_Click(object sender, EventArgs e)
		{
			try
			{
				DiagnosisToolLauncher.Properties.Settings.Default.ExecutablePath = _executablePathTextBox.Text;
				DiagnosisToolLauncher.Properties.Settings.Default.CommandLineArguments = _commandLineArgumentsTextBox.Text;
				DiagnosisToolLauncher.Properties.Settings.Default.Exceptions = _exceptionsCheckBox.Checked;
				DiagnosisToolLauncher.Properties.Settings.Default.MemoryInformation = _memoryInformationCheckBox.Checked;
				DiagnosisToolLauncher.Properties.Settings.Default.DiscardTime = _timeNumericUpDown.Value;
				DiagnosisToolLauncher.Properties.Settings.Default.Save();
			}
			catch
			{
			}

			this.Close();
		}

		///////////////////////////////////////////////////////////////////////////

		private void _quitButton_Click(object sender, EventArgs e)
		{
			try
			{
				MainForm.BringWindowToTop(_process.MainWindowHandle);
				_process.CloseMainWindow();
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void _viewButton_Click(object sender, EventArgs e)
		{
			try
			{
				string tempFileName1 = Path.GetTempFileName();
				string tempFileName2 = Path.ChangeExtension(tempFileName1, ".txt");

				// To get the right file extension.
				File.Move(tempFileName1, tempFileName2);

				_logfile.SaveToDisk(tempFileName2);

				Process process = new Process();

				process.StartInfo = new ProcessStartInfo(tempFileName2);
				process.EnableRaisingEvents = true;
				process.SynchronizingObject = this;
				process.Exited += this.OnViewerProcessExited;
				process.Start();

				_tempFiles[process.Id] = tempFileName2;
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void OnViewerProcessExited(object sender, EventArgs e)
		{
			string tempFileName;

			_tempFiles.TryGetValue(((Process) sender).Id,
				out tempFileName);

			if (tempFileName != null)
			{
				for (int index = 0; index < 10; index++)
				{
					if (!File.Exists(tempFileName))
					{
						break;
					}

					try
					{
						File.Delete(tempFileName);
					}
					catch
					{
						System.Threading.Thread.Sleep(100);
					}
				}
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void _saveButton_Click(object sender, EventArgs e)
		{
			string fileName = DateTime.Now.ToString("G") + ".dtlog";

			foreach (char c in Path.GetInvalidFileNameChars())
			{
				fileName = fileName.Replace(c, '-');
			}

			_saveLogFileDialog.FileName = fileName;

			while (_saveLogFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					_logfile.SaveToDisk(_saveLogFileDialog.FileName);
				}
				catch (Exception exception)
				{
					MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					continue;
				}

				break;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void _perfCounterTimer_Tick(object sender, EventArgs e)
		{
			bool bAtLeastOnePrepared = false;
			StringBuilder text = new StringBuilder();
			text.AppendLine("--------------------------------------------------------------------------------");
			text.AppendLine(string.Format("Timestamp = {0}", DateTime.Now.ToShortTimeString()));

			if (_perfCounters.Length > 0)
			{
				for (int index = 0; index < _perfCounters.Length; index++)
				{
					try
					{
						PerformanceCounter perfCounter = _perfCounters[index];
						string valueStr = string.Format(_perfCounterFormat[index], perfCounter.NextValue());
						string entry = string.Format("{0} = {1}", perfCounter.CounterName, valueStr);
						text.AppendLine(entry);
					}
					catch
					{
						// Just ignore
					}
				}

				bAtLeastOnePrepared = true;
			}
			else if (!_bPerfCountersMissingLogged)
			{
				_bPerfCountersMissingLogged = true;
				text.AppendLine("Performance Counters not available");
				bAtLeastOnePrepared = true;
			}

			if (bAtLeastOnePrepared)
			{
				_logfile.AddPerfCounterData(text.ToString());
			}

			UpdateControlStates();
		}

		///////////////////////////////////////////////////////////////////////////

		private void _addMarkerButton_Click(object sender, EventArgs e)
		{
			AddMarkerDialog dlg = new AddMarkerDialog();
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				_logfile.AddMarker(dlg.MarkerText);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		// **************************************************************************
		// ** DO NOT EDIT THE FOLLOWING CODE - IT IS MAINTAINED BY THE FORMS EDITOR **
		// **************************************************************************


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _startupSettingsGroupBox;
		private System.Windows.Forms.TextBox _commandLineArgumentsTextBox;
		private System.Windows.Forms.TextBox _executablePathTextBox;
		private System.Windows.Forms.Button _executablePathButton;
		private System.Windows.Forms.GroupBox _logfileContentGroupBox;
		private System.Windows.Forms.CheckBox _memoryInformationCheckBox;
		private System.Windows.Forms.CheckBox _exceptionsCheckBox;
		private System.Windows.Forms.NumericUpDown _timeNumericUpDown;
		private System.Windows.Forms.Button _resetToDefaultsButton;
		private System.Windows.Forms.GroupBox _currentStatusGroupBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox _logfileSizeTextBox;
		private System.Windows.Forms.TextBox _statusTextBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button _closeButton;
		private System.Windows.Forms.Button _runButton;
		private System.Windows.Forms.Button _quitButton;
		private System.Windows.Forms.Button _killButton;
		private System.Windows.Forms.OpenFileDialog _executablePathFileDialog;
		private System.Windows.Forms.SaveFileDialog _saveLogFileDialog;
		private System.Windows.Forms.Button _saveButton;
		private System.Windows.Forms.Button _viewButton;
		private System.Windows.Forms.Timer _perfCounterTimer;
		private System.Windows.Forms.Button _addMarkerButton;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            this._startupSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this._executablePathButton = new System.Windows.Forms.Button();
            this._commandLineArgumentsTextBox = new System.Windows.Forms.TextBox();
            this._executablePathTextBox = new System.Windows.Forms.TextBox();
            this._logfileContentGroupBox = new System.Windows.Forms.GroupBox();
            this._resetToDefaultsButton = new System.Windows.Forms.Button();
            this._timeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this._memoryInformationCheckBox = new System.Windows.Forms.CheckBox();
            this._exceptionsCheckBox = new System.Windows.Forms.CheckBox();
            this._currentStatusGroupBox = new System.Windows.Forms.GroupBox();
            this._saveButton = new System.Windows.Forms.Button();
            this._viewButton = new System.Windows.Forms.Button();
            this._logfileSizeTextBox = new System.Windows.Forms.TextBox();
            this._statusTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._closeButton = new System.Windows.Forms.Button();
            this._runButton = new System.Windows.Forms.Button();
            this._quitButton = new System.Windows.Forms.Button();
            this._killButton = new System.Windows.Forms.Button();
            this._executablePathFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._saveLogFileDialog = new System.Windows.Forms.SaveFileDialog();
            this._perfCounterTimer = new System.Windows.Forms.Timer(this.components);
            this._addMarkerButton = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            this._startupSettingsGroupBox.SuspendLayout();
            this._logfileContentGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._timeNumericUpDown)).BeginInit();
            this._currentStatusGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // _startupSettingsGroupBox
            // 
            this._startupSettingsGroupBox.Controls.Add(this._executablePathButton);
            this._startupSettingsGroupBox.Controls.Add(label2);
            this._startupSettingsGroupBox.Controls.Add(label1);
            this._startupSettingsGroupBox.Controls.Add(this._commandLineArgumentsTextBox);
            this._startupSettingsGroupBox.Controls.Add(this._executablePathTextBox);
            resources.ApplyResources(this._startupSettingsGroupBox, "_startupSettingsGroupBox");
            this._startupSettingsGroupBox.Name = "_startupSettingsGroupBox";
            this._startupSettingsGroupBox.TabStop = false;
            // 
            // _executablePathButton
            // 
            resources.ApplyResources(this._executablePathButton, "_executablePathButton");
            this._executablePathButton.Name = "_executablePathButton";
            this._executablePathButton.UseVisualStyleBackColor = true;
            this._executablePathButton.Click += new System.EventHandler(this._executablePathButton_Click);
            // 
            // _commandLineArgumentsTextBox
            // 
            resources.ApplyResources(this._commandLineArgumentsTextBox, "_commandLineArgumentsTextBox");
            this._commandLineArgumentsTextBox.Name = "_commandLineArgumentsTextBox";
            // 
            // _executablePathTextBox
            // 
            resources.ApplyResources(this._executablePathTextBox, "_executablePathTextBox");
            this._executablePathTextBox.Name = "_executablePathTextBox";
            // 
            // _logfileContentGroupBox
            // 
            this._logfileContentGroupBox.Controls.Add(this._resetToDefaultsButton);
            this._logfileContentGroupBox.Controls.Add(label4);
            this._logfileContentGroupBox.Controls.Add(label3);
            this._logfileContentGroupBox.Controls.Add(this._timeNumericUpDown);
            this._logfileContentGroupBox.Controls.Add(this._memoryInformationCheckBox);
            this._logfileContentGroupBox.Controls.Add(this._exceptionsCheckBox);
            resources.ApplyResources(this._logfileContentGroupBox, "_logfileContentGroupBox");
            this._logfileContentGroupBox.Name = "_logfileContentGroupBox";
            this._logfileContentGroupBox.TabStop = false;
            // 
            // _resetToDefaultsButton
            // 
            resources.ApplyResources(this._resetToDefaultsButton, "_resetToDefaultsButton");
            this._resetToDefaultsButton.Name = "_resetToDefaultsButton";
            this._resetToDefaultsButton.UseVisualStyleBackColor = true;
            this._resetToDefaultsButton.Click += new System.EventHandler(this._resetToDefaultsButton_Click);
            // 
            // _timeNumericUpDown
            // 
            resources.ApplyResources(this._timeNumericUpDown, "_timeNumericUpDown");
            this._timeNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._timeNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._timeNumericUpDown.Name = "_timeNumericUpDown";
            this._timeNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // _memoryInformationCheckBox
            // 
            resources.ApplyResources(this._memoryInformationCheckBox, "_memoryInformationCheckBox");
            this._memoryInformationCheckBox.Checked = true;
            this._memoryInformationCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._memoryInformationCheckBox.Name = "_memoryInformationCheckBox";
            this._memoryInformationCheckBox.UseVisualStyleBackColor = true;
            // 
            // _exceptionsCheckBox
            // 
            resources.ApplyResources(this._exceptionsCheckBox, "_exceptionsCheckBox");
            this._exceptionsCheckBox.Checked = true;
            this._exceptionsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._exceptionsCheckBox.Name = "_exceptionsCheckBox";
            this._exceptionsCheckBox.UseVisualStyleBackColor = true;
            // 
            // _currentStatusGroupBox
            // 
            this._currentStatusGroupBox.Controls.Add(this._saveButton);
            this._currentStatusGroupBox.Controls.Add(this._viewButton);
            this._currentStatusGroupBox.Controls.Add(this._logfileSizeTextBox);
            this._currentStatusGroupBox.Controls.Add(this._statusTextBox);
            this._currentStatusGroupBox.Controls.Add(this.label6);
            this._currentStatusGroupBox.Controls.Add(this.label5);
            resources.ApplyResources(this._currentStatusGroupBox, "_currentStatusGroupBox");
            this._currentStatusGroupBox.Name = "_currentStatusGroupBox";
            this._currentStatusGroupBox.TabStop = false;
            // 
            // _saveButton
            // 
            resources.ApplyResources(this._saveButton, "_saveButton");
            this._saveButton.Name = "_saveButton";
            this._saveButton.UseVisualStyleBackColor = true;
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _viewButton
            // 
            resources.ApplyResources(this._viewButton, "_viewButton");
            this._viewButton.Name = "_viewButton";
            this._viewButton.UseVisualStyleBackColor = true;
            this._viewButton.Click += new System.EventHandler(this._viewButton_Click);
            // 
            // _logfileSizeTextBox
            // 
            resources.ApplyResources(this._logfileSizeTextBox, "_logfileSizeTextBox");
            this._logfileSizeTextBox.Name = "_logfileSizeTextBox";
            this._logfileSizeTextBox.ReadOnly = true;
            // 
            // _statusTextBox
            // 
            resources.ApplyResources(this._statusTextBox, "_statusTextBox");
            this._statusTextBox.Name = "_statusTextBox";
            this._statusTextBox.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _closeButton
            // 
            this._closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._closeButton, "_closeButton");
            this._closeButton.Name = "_closeButton";
            this._closeButton.UseVisualStyleBackColor = true;
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // _runButton
            // 
            resources.ApplyResources(this._runButton, "_runButton");
            this._runButton.Name = "_runButton";
            this._runButton.UseVisualStyleBackColor = true;
            this._runButton.Click += new System.EventHandler(this._runButton_Click);
            // 
            // _quitButton
            // 
            resources.ApplyResources(this._quitButton, "_quitButton");
            this._quitButton.Name = "_quitButton";
            this._quitButton.UseVisualStyleBackColor = true;
            this._quitButton.Click += new System.EventHandler(this._quitButton_Click);
            // 
            // _killButton
            // 
            resources.ApplyResources(this._killButton, "_killButton");
            this._killButton.Name = "_killButton";
            this._killButton.UseVisualStyleBackColor = true;
            this._killButton.Click += new System.EventHandler(this._killButton_Click);
            // 
            // _executablePathFileDialog
            // 
            this._executablePathFileDialog.DefaultExt = "exe";
            resources.ApplyResources(this._executablePathFileDialog, "_executablePathFileDialog");
            // 
            // _saveLogFileDialog
            // 
            this._saveLogFileDialog.DefaultExt = "dtlog";
            resources.ApplyResources(this._saveLogFileDialog, "_saveLogFileDialog");
            // 
            // _perfCounterTimer
            // 
            this._perfCounterTimer.Interval = 5000;
            this._perfCounterTimer.Tick += new System.EventHandler(this._perfCounterTimer_Tick);
            // 
            // _addMarkerButton
            // 
            resources.ApplyResources(this._addMarkerButton, "_addMarkerButton");
            this._addMarkerButton.Name = "_addMarkerButton";
            this._addMarkerButton.UseVisualStyleBackColor = true;
            this._addMarkerButton.Click += new System.EventHandler(this._addMarkerButton_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._closeButton;
            this.Controls.Add(this._addMarkerButton);
            this.Controls.Add(this._killButton);
            this.Controls.Add(this._quitButton);
            this.Controls.Add(this._runButton);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._currentStatusGroupBox);
            this.Controls.Add(this._logfileContentGroupBox);
            this.Controls.Add(this._startupSettingsGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this._startupSettingsGroupBox.ResumeLayout(false);
            this._startupSettingsGroupBox.PerformLayout();
            this._logfileContentGroupBox.ResumeLayout(false);
            this._logfileContentGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._timeNumericUpDown)).EndInit();
            this._currentStatusGroupBox.ResumeLayout(false);
            this._currentStatusGroupBox.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}

	///////////////////////////////////////////////////////////////////////////////
}
