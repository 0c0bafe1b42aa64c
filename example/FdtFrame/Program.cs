/*
 * Example FDT frame: creates the DTM by its ProgId, initialises it for a device type (or loads a
 * saved project) and makes one frame call per verb, printing the DTM's answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using Jigfdt.Fdt100;
using Microsoft.Win32;

namespace FdtFrame
{
	/// <summary>
	/// The frame's services for the DTM: dialogs are answered from the command line, or shown
	/// on screen while the frame shows a GUI of the DTM.
	/// </summary>
	class Frame : IFdtContainer
	{
		/// <summary>
		/// Fixed reply to DTM dialogs, taken from --answer; when null, a dialog box is shown or the
		/// DTM's default button is used.
		/// </summary>
		public string Answer;
		/// <summary>
		/// Fixed reply to file dialogs, taken from --file.
		/// </summary>
		public string FileName;
		/// <summary>
		/// Set only while ShowGui hosts a GUI; when it is null, no dialog is shown on screen.
		/// </summary>
		public System.Windows.Forms.Form Window;

		public void OnInvokedFunctionFinished(string systemTag, string invokeId, bool success)
		{
			Console.WriteLine("function finished: invokeId " + invokeId + ", success " + success);
		}

		public void OnErrorMessage(string systemTag, string message)
		{
			Console.WriteLine("DTM error: " + message);
			// The window is copied into a local first, so that ShowGui resetting Window cannot
			// null it between the check and the call; BeginInvoke shows the box on the window's
			// thread without blocking the DTM.
			System.Windows.Forms.Form window = Window;
			if (window != null)
				window.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate { System.Windows.Forms.MessageBox.Show(window, message, "FdtFrame", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); }));
		}

		/// <summary>
		/// The reply is chosen in this order: the fixed reply, then a message box, then
		/// defaultButton. For example, clicking Yes gives DialogResult.Yes, which becomes "YES",
		/// and Cancel becomes "CANCEL".
		/// </summary>
		public string UserDialog(string systemTag, string message, string type, string buttons, string defaultButton)
		{
			string answer = Answer;
			if (answer == null && Window != null)
				answer = System.Windows.Forms.MessageBox.Show(Window, message, "FdtFrame", buttons == "YESNO" ? System.Windows.Forms.MessageBoxButtons.YesNo : System.Windows.Forms.MessageBoxButtons.OKCancel).ToString().ToUpper();
			answer = answer ?? defaultButton;
			Console.WriteLine("DTM asks (" + buttons + "): " + message + " -> " + answer);
			return answer;
		}

		/// <summary>
		/// The file is chosen in this order: the fixed name, then a save or open dialog. A
		/// cancelled dialog gives "", and having neither a name nor a window also gives "".
		/// </summary>
		public string FileDialog(string systemTag, bool save, string extension)
		{
			string file = FileName;
			if (file == null && Window != null)
			{
				System.Windows.Forms.FileDialog dialog = save ? (System.Windows.Forms.FileDialog)new System.Windows.Forms.SaveFileDialog() : new System.Windows.Forms.OpenFileDialog();
				dialog.DefaultExt = extension;
				file = dialog.ShowDialog(Window) == System.Windows.Forms.DialogResult.OK ? dialog.FileName : "";
			}
			Console.WriteLine("DTM asks for a file to " + (save ? "save" : "open") + " -> " + file);
			return file ?? "";
		}

		/// <summary>
		/// The close is posted to the window's thread; the form's FormClosing then releases the
		/// control and Application.Run in ShowGui returns.
		/// </summary>
		public void CloseActiveXControlRequest(string systemTag, string invokeId)
		{
			Console.WriteLine("DTM closes its GUI " + invokeId);
			if (Window != null)
				Window.BeginInvoke(new System.Windows.Forms.MethodInvoker(Window.Close));
		}
	}

	static class Program
	{
		const string CPROGID = "PFOqtOmtDtm.DtmMain";
		const string CSCHEMAS = "xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"";

		/// <summary>
		/// Runs the verbs in the order given against one DTM instance, then saves if asked and
		/// releases the DTM. The exit code is 0 on success, 1 when a verb or the initialisation
		/// fails, and 2 for usage errors.
		/// </summary>
		static int Main(string[] args)
		{
			List<string> words = new List<string>();
			Dictionary<string, string> options = new Dictionary<string, string>();
			for (int i = 0; i < args.Length; i++)
			{
				// A "--name value" pair becomes an option, and the last one of a name wins; a
				// trailing "--name" with no value is kept as a word. For example, "connect
				// --sensor S1 upload" gives the words connect and upload and the option sensor =
				// S1.
				if (args[i].StartsWith("--") && i + 1 < args.Length)
					options[args[i].Substring(2)] = args[++i];
				else
					words.Add(args[i]);
			}
			if (words.Count == 0)
			{
				Console.WriteLine("usage: FdtFrame <verb> [args] [--device NAME] [--load FILE] [--save FILE] [--answer YES|NO] [--file FILE] [--language ID]");
				Console.WriteLine("verbs: information | identification NAME | functions | invoke ID | parameters get | parameters set TAG |");
				Console.WriteLine("       documentation | save FILE | load FILE | register | unregister");
				Console.WriteLine("online: connect [--sensor NAME] | upload | download | wait SECONDS | disconnect (verbs run in order)");
				Console.WriteLine("GUI:    ui (opens the configuration window of function 100; e.g. connect ui disconnect)");
				return 2;
			}

			// Throws InvalidOperationException when no class in the DTM assembly carries the
			// ProgId.
			Type dtmType = FindProgId(CPROGID);
			string verb = words[0];
			// Registration needs no frame or instance: every class of the DTM assembly with a
			// ProgId attribute is registered or unregistered.
			if (verb == "register" || verb == "unregister")
			{
				foreach (Type type in dtmType.Assembly.GetTypes())
					if (Attribute.IsDefined(type, typeof(ProgIdAttribute)))
						Register(type, verb == "register");
				return 0;
			}

			Frame frame = new Frame();
			string value;
			if (options.TryGetValue("answer", out value)) frame.Answer = value;
			if (options.TryGetValue("file", out value)) frame.FileName = value;

			// The frame is handed over before Initialize, so dialogs raised during InitNew or Load
			// already reach Frame; at that time no window exists, so replies come from --answer or
			// the default.
			object dtm = Activator.CreateInstance(dtmType);
			((IDtm)dtm).Environment("FdtFrame/1", frame);

			// The "load FILE" and "save FILE" verbs are turned into options, so Initialize loads
			// the file and the end of Main writes the save file.
			if (verb == "load" && words.Count > 1) options["load"] = words[1];
			if (verb == "save" && words.Count > 1) options["save"] = words[1];
			if (!Initialize(dtm, options))
			{
				Console.WriteLine("The DTM refused the initialisation.");
				return 1;
			}
			// The frame's language (a languageId the DTM's information offers, e.g. "de").
			if (options.TryGetValue("language", out value))
				Console.WriteLine("language " + value + ": " + ((IDtm)dtm).SetLanguage(value));

			bool ok = true;
			Device.IoLinkMasterPort port = null;
			// The index first moves past the verb, and verbs with an argument move it once more.
			// For example, "invoke 100 functions" reads invoke with arg "100", then functions.
			for (int i = 0; i < words.Count; )
			{
				verb = words[i++];
				// When the verb is the last word, arg is "".
				string arg = i < words.Count ? words[i] : "";
				switch (verb)
				{
					case "information":
						Print(((IDtmInformation)dtm).GetInformation(""));
						break;
					case "identification":
						i++;
						Print(((IDtmInformation2)dtm).GetDeviceIdentificationInformation(
							"<FDT xmlns=\"x-schema:DTMInformationSchema.xml\" " + CSCHEMAS + "><fdt:DtmDeviceType><fdt:VersionInformation name=\"" +
							System.Security.SecurityElement.Escape(arg) + "\"/></fdt:DtmDeviceType></FDT>", "IO-Link"));
						break;
					case "functions":
						Print(((IDtm)dtm).GetFunctions(""));
						break;
					case "invoke":
						i++;
						ok = ((IDtm)dtm).InvokeFunctionRequest("1", FunctionCall(arg));
						Console.WriteLine("invoke " + arg + ": " + ok);
						break;
					case "parameters":
						i++;
						if (arg == "set" && i < words.Count)
						{
							ok = ((IDtmParameter)dtm).SetParameters("", "<FDT xmlns=\"x-schema:DTMParameterSchema.xml\" " + CSCHEMAS + "><DtmDevice fdt:tag=\"" +
								System.Security.SecurityElement.Escape(words[i++]) + "\"/></FDT>");
							Console.WriteLine("set tag: " + ok);
						}
						Print(((IDtmParameter)dtm).GetParameters(""));
						break;
					case "documentation":
						Print(((IDtmDocumentation)dtm).GetDocumentation(FunctionCall("100")));
						break;
					// The file itself is handled by Initialize and after the loop; here the
					// current parameters are only printed.
					case "save":
					case "load":
						i++;
						Print(((IDtmParameter)dtm).GetParameters(""));
						break;
					case "connect":
						// The port of the frame's network with the sensor of --sensor (default: the DTM's device type).
						if (!options.TryGetValue("sensor", out value))
							value = ((CWBaseDLLControl.CWBaseDTM)dtm).DtmDeviceName;
						// The port reads the device list under data in the program directory and
						// picks the sensor by name.
						port = new Device.IoLinkMasterPort(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "DeviceList.xml"), value);
						ok = ((IDtm)dtm).SetCommunication(port);
						Console.WriteLine("connect to " + value + ": " + ok);
						break;
					case "upload":
						ok = ((IDtmOnlineParameter)dtm).UploadRequest("1");
						Console.WriteLine("upload: " + ok);
						break;
					case "download":
						ok = ((IDtmOnlineParameter)dtm).DownloadRequest("1");
						Console.WriteLine("download: " + ok);
						break;
					case "wait":
						i++;
						System.Threading.Thread.Sleep(1000 * int.Parse(arg));
						break;
					// ShowGui blocks until the window is closed, so "connect ui disconnect"
					// releases the communication only after the GUI is gone.
					case "ui":
						ok = ShowGui(dtm, frame);
						break;
					case "disconnect":
						ok = ((IDtm)dtm).ReleaseCommunication();
						Console.WriteLine("disconnect: " + ok);
						break;
					default:
						Console.WriteLine("unknown verb " + verb);
						return 2;
				}
				// The first verb that returns false stops the loop, but the save and
				// PrepareToRelease below still run.
				if (!ok)
					break;
			}

			// The save comes after all the verbs, so it holds the values that upload or the GUI
			// changed.
			if (options.TryGetValue("save", out value))
			{
				File.WriteAllText(value, ((IDtmPersistXml)dtm).Save());
				Console.WriteLine("saved to " + value);
			}
			((IDtm)dtm).PrepareToRelease();
			return ok ? 0 : 1;
		}

		/// <summary>
		/// Loads the saved project, or initialises the device type of --device (default: the first one).
		/// </summary>
		static bool Initialize(object dtm, Dictionary<string, string> options)
		{
			// A loaded project takes precedence over --device.
			string file;
			if (options.TryGetValue("load", out file))
				return ((IDtmPersistXml)dtm).Load(File.ReadAllText(file));

			string device;
			// Without --device, the first VersionInformation name in document order is used, or ""
			// when the information has none.
			if (!options.TryGetValue("device", out device))
			{
				XmlDocument info = new XmlDocument();
				info.LoadXml(((IDtmInformation)dtm).GetInformation(""));
				XmlNamespaceManager ns = new XmlNamespaceManager(info.NameTable);
				ns.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
				XmlAttribute name = (XmlAttribute)info.SelectSingleNode("//fdt:DtmDeviceType/fdt:VersionInformation/@fdt:name", ns);
				device = name == null ? "" : name.Value;
			}
			Console.WriteLine("device type: " + device);
			return ((IDtm)dtm).InitNew(device);
		}

		/// <summary>
		/// Opens the GUI of function 100 as a frame does: creates the control of the function's GUI
		/// ProgId, calls IDtmActiveXControl.Init and hosts it in a window until it is closed.
		/// </summary>
		static bool ShowGui(object dtm, Frame frame)
		{
			XmlDocument functions = new XmlDocument();
			functions.LoadXml(((IDtm)dtm).GetFunctions(""));
			XmlNamespaceManager ns = new XmlNamespaceManager(functions.NameTable);
			ns.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
			// Looks for the progId of the standard function whose functionId is 100.
			XmlAttribute progId = (XmlAttribute)functions.SelectSingleNode("//fdt:StandardFunction[@fdt:functionId='100']/@fdt:progId", ns);
			// With required false, a missing class gives null instead of an exception.
			Type type = progId == null ? null : FindProgId(progId.Value, false);
			if (type == null)
			{
				Console.WriteLine("no GUI control with ProgId " + (progId == null ? "" : progId.Value));
				return false;
			}

			System.Windows.Forms.Control control = (System.Windows.Forms.Control)Activator.CreateInstance(type);
			System.Windows.Forms.Form form = new System.Windows.Forms.Form { Text = "FdtFrame - " + ((CWBaseDLLControl.CWBaseDTM)dtm).DtmDeviceName, ClientSize = control.Size };
			control.Dock = System.Windows.Forms.DockStyle.Fill;
			form.Controls.Add(control);
			// Window is set before Run, so dialogs during Init get an owner, and it is reset
			// afterwards so later dialogs fall back to --answer or the default.
			frame.Window = form;
			// Init runs once the form is shown and the control has a handle; if Init refuses, the
			// window closes, Run returns and ShowGui still returns true.
			form.Shown += delegate
			{
				if (!((IDtmActiveXControl)control).Init("ui-1", FunctionCall("100"), (IDtm)dtm))
					form.Close();
			};
			form.FormClosing += delegate { ((IDtmActiveXControl)control).PrepareToRelease(); };
			System.Windows.Forms.Application.Run(form);
			frame.Window = null;
			return true;
		}

		/// <summary>
		/// Builds the call XML for a function ID, for example functionId="100". The ID is inserted
		/// unescaped, so it must be valid attribute text.
		/// </summary>
		static string FunctionCall(string id)
		{
			return "<FDT xmlns=\"x-schema:FDTFunctionCallSchema.xml\" " + CSCHEMAS + "><FunctionCall fdt:functionId=\"" + id + "\"/></FDT>";
		}

		/// <summary>
		/// The class of the DTM assembly whose ProgId attribute fits (there is no COM here).
		/// </summary>
		static Type FindProgId(string progId, bool required = true)
		{
			// Loads PFOqtOmtDtm.dll from the program directory and matches the ProgId exactly.
			Assembly asm = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PFOqtOmtDtm.dll"));
			foreach (Type t in asm.GetTypes())
			{
				ProgIdAttribute attr = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute));
				if (attr != null && attr.Value == progId)
					return t;
			}
			if (!required)
				return null;
			throw new InvalidOperationException("No class with ProgId " + progId);
		}

		/// <summary>
		/// Does regasm's part for a class of the DTM assembly with a ProgId, then calls its
		/// ComRegisterFunction/ComUnregisterFunction with the key name or the class, as the function takes it.
		/// </summary>
		static void Register(Type type, bool register)
		{
			string progId = ((ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute))).Value;
			// Builds the CLSID string from the type's GUID in upper case inside braces.
			string clsid = "{" + type.GUID.ToString().ToUpper() + "}";
			string key = @"HKEY_CLASSES_ROOT\CLSID\" + clsid;
			Type attrType = register ? typeof(ComRegisterFunctionAttribute) : typeof(ComUnregisterFunctionAttribute);

			if (register)
			{
				// Writes the keys regasm would write: the class name, the ProgId and
				// InprocServer32 with class, assembly and code base, plus a ProgId to CLSID
				// mapping.
				using (RegistryKey k = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + clsid))
				{
					k.SetValue("", type.FullName);
					k.CreateSubKey("ProgId").SetValue("", progId);
					RegistryKey inproc = k.CreateSubKey("InprocServer32");
					inproc.SetValue("Class", type.FullName);
					inproc.SetValue("Assembly", type.Assembly.FullName);
					inproc.SetValue("CodeBase", type.Assembly.CodeBase);
				}
				Registry.ClassesRoot.CreateSubKey(progId + @"\CLSID").SetValue("", clsid);
			}
			// Calls the class's static register or unregister functions, passing the Type or the
			// full key name according to the first parameter's type. A failing function is
			// reported and the others still run.
			foreach (MethodInfo m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (m.IsDefined(attrType, false))
				{
					// Mono does not implement Marshal.GetTypeLibGuidForAssembly, which the GUI's function calls for its TypeLib key
					try
					{
						m.Invoke(null, new object[] { m.GetParameters()[0].ParameterType == typeof(Type) ? (object)type : key });
					}
					catch (TargetInvocationException e)
					{
						Console.WriteLine(type.Name + "." + m.Name + ": " + e.InnerException.GetType().FullName + ": " + e.InnerException.Message);
					}
				}
			// The keys are deleted only after the unregister functions ran, and a missing key does
			// not throw.
			if (!register)
			{
				Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + clsid, false);
				Registry.ClassesRoot.DeleteSubKeyTree(progId, false);
			}

			// After a successful unregister, the key is usually gone and nothing is listed.
			RegistryKey check = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + clsid);
			Console.WriteLine((register ? "registered " : "unregistered ") + progId + " " + clsid);
			if (check != null)
				PrintKey(check, "  ");
		}

		/// <summary>
		/// Prints the key's values, with the unnamed value shown as "(default)", then each subkey
		/// indented two more spaces.
		/// </summary>
		static void PrintKey(RegistryKey key, string indent)
		{
			Console.WriteLine(indent + key.Name);
			foreach (string v in key.GetValueNames())
				Console.WriteLine(indent + "  " + (v == "" ? "(default)" : v) + " = " + key.GetValue(v));
			foreach (string sub in key.GetSubKeyNames())
				PrintKey(key.OpenSubKey(sub), indent + "  ");
		}

		/// <summary>
		/// Prints an XML answer indented.
		/// </summary>
		static void Print(string xml)
		{
			// A null or empty answer prints "(no answer)". Otherwise the XML is re-parsed and
			// written indented without a declaration, and the final WriteLine ends the line the
			// writer leaves open.
			if (string.IsNullOrEmpty(xml))
			{
				Console.WriteLine("(no answer)");
				return;
			}
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
			using (XmlWriter w = XmlWriter.Create(Console.Out, settings))
				doc.Save(w);
			Console.WriteLine();
		}
	}
}
