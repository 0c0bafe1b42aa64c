/*
 * One test per job of the DTM, called through the FDT interfaces as a frame calls them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Jigfdt.Fdt100;
using SELBERO.PF.OqtOmt.Dtm;
using Xunit;

namespace Tests
{
	public class FrameJobsTests
	{
		const string Sensor = "OQT 200 Switch";

		/// <summary>
		/// Parses the attribute as a base-16 number, so "0A" gives 10 and "FF" gives 255.
		/// </summary>
		static int Hex(XmlElement e, string attribute)
		{
			return Convert.ToInt32(e.GetAttribute(attribute), 16);
		}

		[Fact]
		public void Information_lists_every_device_type_of_the_device_list_with_its_ids()
		{
			// The DTM is not bound to any device type, because GetInformation describes the whole
			// DTM; DtmDataPath is only used to find the DeviceList.xml that the information must
			// match.
			DtmMain dtm = Dtm.New(null);
			XmlNamespaceManager ns;
			XmlDocument info = Dtm.Xml(((IDtmInformation)dtm).GetInformation(""), out ns);
			XmlDocument list = new XmlDocument();
			list.Load(Path.Combine(dtm.DtmDataPath, "DeviceList.xml"));

			XmlNodeList devices = list.SelectNodes("/DeviceList/Device");
			// The device list is expected to hold exactly four devices, and the information must
			// report one DtmDeviceType for each of them.
			Assert.Equal(4, devices.Count);
			Assert.Equal(devices.Count, info.SelectNodes("//fdt:DtmDeviceTypes/fdt:DtmDeviceType", ns).Count);
			foreach (XmlElement d in devices)
			{
				// Finds the reported type by its VersionInformation name, which must equal the
				// list entry's DeviceName; a missing match fails the NotNull check below.
				XmlElement type = (XmlElement)info.SelectSingleNode("//fdt:DtmDeviceType[fdt:VersionInformation/@fdt:name='" + d.GetAttribute("DeviceName") + "']", ns);
				Assert.NotNull(type);
				// The two vendor id bytes are joined high byte first and compared as a decimal
				// string, e.g. IoLinkVendorId1 "00" and IoLinkVendorId2 "01" give 0 << 8 | 1 = 1.
				Assert.Equal((Hex(d, "IoLinkVendorId1") << 8 | Hex(d, "IoLinkVendorId2")).ToString(), type.GetAttribute("manufacturerId", Dtm.FDT));
				// The three device id bytes are joined the same way, e.g. "01", "02", "03" give
				// 0x010203 = 66051, written as "66051".
				Assert.Equal((Hex(d, "IoLinkDeviceId1") << 16 | Hex(d, "IoLinkDeviceId2") << 8 | Hex(d, "IoLinkDeviceId3")).ToString(), type.GetAttribute("deviceTypeId", Dtm.FDT));
			}
		}

		[Fact]
		public void Identification_gives_the_ids_of_a_known_type_and_nothing_for_an_unknown_one()
		{
			IDtmInformation2 dtm = Dtm.New(Sensor);
			// Builds a DTMInformationSchema request that names a single device type, which is how
			// the frame asks for that type's identification.
			Func<string, string> request = name => "<FDT xmlns=\"x-schema:DTMInformationSchema.xml\" xmlns:fdt=\"" + Dtm.FDT +
				"\"><fdt:DtmDeviceType><fdt:VersionInformation name=\"" + name + "\"/></fdt:DtmDeviceType></FDT>";
			XmlNamespaceManager ns;

			// For a known type the answer holds exactly one DeviceIdentification, with its ids as
			// fdt attributes in decimal.
			XmlDocument known = Dtm.Xml(dtm.GetDeviceIdentificationInformation(request("OMT 300 Analog"), "IO-Link"), out ns);
			Assert.Single(known.SelectNodes("//x:DeviceIdentification", ns));
			Assert.Equal("1", known.SelectSingleNode("//x:IdManufacturer/@fdt:manufacturerId", ns).Value);
			Assert.Equal("1050626", known.SelectSingleNode("//x:IdTypeID/@fdt:deviceTypeId", ns).Value);

			// An unknown name is not an error: the answer still carries the DeviceIdentifications
			// container, just with no entries in it.
			XmlDocument unknown = Dtm.Xml(dtm.GetDeviceIdentificationInformation(request("OQT 999"), "IO-Link"), out ns);
			Assert.NotNull(unknown.SelectSingleNode("//x:DeviceIdentifications", ns));
			Assert.Empty(unknown.SelectNodes("//x:DeviceIdentification", ns));
		}

		/// <summary>
		/// Reads the tag back through GetParameters, as a frame would, rather than through the
		/// business object.
		/// </summary>
		static string Tag(IDtmParameter dtm)
		{
			XmlNamespaceManager ns;
			return Dtm.Xml(dtm.GetParameters(""), out ns).SelectSingleNode("//x:DtmDevice/@fdt:tag", ns).Value;
		}

		[Fact]
		public void A_tag_set_by_the_frame_is_reported_and_survives_save_and_load()
		{
			DtmMain dtm = Dtm.New(Sensor);
			// The frame sets the tag with a DTMParameterSchema document; SetParameters must accept
			// it.
			Assert.True(dtm.SetParameters("", "<FDT xmlns=\"x-schema:DTMParameterSchema.xml\" xmlns:fdt=\"" + Dtm.FDT + "\"><DtmDevice fdt:tag=\"Level-7\"/></FDT>"));
			Assert.Equal("Level-7", Tag(dtm));

			DtmMain loaded = Dtm.New(null);
			// Save returns the DTM's state as a string; Load on an uninitialised DTM must restore
			// both the device type name and the tag from it.
			Assert.True(loaded.Load(dtm.Save()));
			Assert.Equal(Sensor, loaded.DtmDeviceName);
			Assert.Equal("Level-7", Tag(loaded));
		}

		[Fact]
		public void Functions_offer_the_configuration_dialog()
		{
			XmlNamespaceManager ns;
			XmlDocument doc = Dtm.Xml(((IDtm)Dtm.New(Sensor)).GetFunctions(""), out ns);
			// Function 100 must be offered as a standard function whose progId names the
			// configuration control.
			XmlElement f = (XmlElement)doc.SelectSingleNode("//fdt:StandardFunction[@fdt:functionId='100']", ns);
			Assert.NotNull(f);
			Assert.Equal("PFOqtOmtDtm.ConfigurationControl", f.GetAttribute("progId", Dtm.FDT));
		}

		[Fact]
		public void Export_writes_the_variables_to_the_file_the_frame_names()
		{
			// A unique temporary file name keeps parallel or repeated runs apart; the frame's
			// FileDialog answers with it.
			TestFrame frame = new TestFrame { FileName = Path.Combine(Path.GetTempPath(), "oqt-export-" + Guid.NewGuid() + ".xml") };
			DtmMain dtm = Dtm.New(Sensor, frame);
			dtm.Set("VarSetPoint11", 42.5f);
			try
			{
				// Function 200 is invoked with invoke id "7"; the DTM must report completion
				// through OnInvokedFunctionFinished, which TestFrame records as "7:True".
				Assert.True(((IDtm)dtm).InvokeFunctionRequest("7", Dtm.FunctionCall(200)));
				Assert.Equal(new[] { "7:True" }, frame.Finished);
				XmlDocument file = new XmlDocument();
				file.Load(frame.FileName);
				Assert.Equal(Sensor, ((XmlElement)file.SelectSingleNode("/DtmData/DtmDeviceType")).GetAttribute("name"));
				// The value set through the business object as the float 42.5 must appear in the
				// exported file as the text "42.5".
				Assert.Equal("42.5", ((XmlElement)file.SelectSingleNode("/DtmData/Variables/Variable[@name='VarSetPoint11']")).GetAttribute("value"));
			}
			finally
			{
				File.Delete(frame.FileName);
			}
		}

		[Fact]
		public void Help_finishes_without_success()
		{
			TestFrame frame = new TestFrame();
			// Function 190 returns false and is still reported to the frame as finished, with
			// success false.
			Assert.False(((IDtm)Dtm.New(Sensor, frame)).InvokeFunctionRequest("8", Dtm.FunctionCall(190)));
			Assert.Equal(new[] { "8:False" }, frame.Finished);
		}

		[Fact]
		public void Documentation_of_the_configuration_lists_the_valid_variables_with_their_labels_and_value_texts()
		{
			DtmMain dtm = Dtm.New(Sensor);
			dtm.Set("VarSetPoint11", 123.4f);
			dtm.Set("VarSwitchMode1", 1);
			XmlNamespaceManager ns;
			// The documentation of function 100 lists variables with their current values, labels,
			// units and value texts; a switch mode of 1 is shown as its text "Single point", not
			// as the number.
			XmlDocument doc = Dtm.Xml(dtm.GetDocumentation(Dtm.FunctionCall(100)), out ns);
			Assert.Equal("Parameter", doc.SelectSingleNode("//x:Documentation/@title", ns).Value);
			XmlElement sp = (XmlElement)doc.SelectSingleNode("//x:Variable[@name='VarSetPoint11']", ns);
			Assert.Equal("123.4", sp.GetAttribute("value"));
			Assert.Equal("mm", sp.GetAttribute("unit"));
			Assert.Equal("Operating hours", doc.SelectSingleNode("//x:Variable[@name='VarOperationHours']/@label", ns).Value);
			Assert.Equal("Single point", doc.SelectSingleNode("//x:Variable[@name='VarSwitchMode1']/@value", ns).Value);
			// For this device type, only the OQT averaging variable appears (exactly once), while
			// the generic averaging and offset variables are left out.
			Assert.Equal(1, doc.SelectNodes("//x:Variable[@name='VarSignalFilterAveragingOQT']", ns).Count);
			Assert.Equal(0, doc.SelectNodes("//x:Variable[@name='VarSignalFilterAveraging' or @name='VarMeasurementOffset']", ns).Count);
		}

		[Fact]
		public void The_language_the_frame_sets_gives_the_texts_of_that_language()
		{
			DtmMain dtm = Dtm.New(Sensor);
			Func<string> label = () =>
			{
				XmlNamespaceManager ns;
				return Dtm.Xml(dtm.GetDocumentation(Dtm.FunctionCall(100)), out ns).SelectSingleNode("//x:Variable[@name='VarSetPoint11']/@label", ns).Value;
			};
			// Without SetLanguage the labels are English; after "de" the same call must return the
			// German text.
			Assert.Equal("Set point 1", label());
			Assert.True(((IDtm)dtm).SetLanguage("de"));
			Assert.Equal("Schaltpunkt 1", label());
		}

		[Fact]
		public void An_unknown_device_type_is_refused()
		{
			// InitNew must return false for a name the device list does not contain.
			Assert.False(((IDtm)Dtm.New(null)).InitNew("OQT 999"));
		}

		/// <summary>
		/// Runs the example frame with one verb, Mono's registry kept in the folder registry.
		/// </summary>
		static string RunFrame(string verb, string registry)
		{
			// Runs the example frame under mono with stdout redirected; UseShellExecute must be
			// false for redirection and for the environment variable below to take effect.
			ProcessStartInfo start = new ProcessStartInfo("mono", "FdtFrame.exe " + verb) { UseShellExecute = false, RedirectStandardOutput = true };
			// The frame's build output is found four folders above the test binaries' folder.
			start.WorkingDirectory = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../example/FdtFrame/bin/Debug/net48"));
			// MONO_REGISTRY_PATH points Mono's registry at a temporary folder, so registering and
			// unregistering only touch that folder.
			start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
			using (Process p = Process.Start(start))
			{
				// Reading all output before WaitForExit keeps the child from blocking on a full
				// pipe.
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				Assert.Equal(0, p.ExitCode);
				return output;
			}
		}

		[Fact]
		public void Register_writes_and_unregister_removes_the_keys_of_the_DTM_and_its_configuration_control()
		{
			// A fresh registry folder per run, so the unregister check sees only the keys this run
			// wrote.
			string registry = Path.Combine(Path.GetTempPath(), "oqt-registry-" + Guid.NewGuid());
			try
			{
				string registered = RunFrame("register", registry);
				Assert.Contains("registered PFOqtOmtDtm.DtmMain", registered);
				Assert.Contains("Type = DTM", registered);
				Assert.Contains("registered PFOqtOmtDtm.ConfigurationControl", registered);
				Assert.Contains("(default) = 131457", registered);
				// The configuration control's ComRegister is expected to print a
				// NotImplementedException, and the run must still exit with 0 and register both
				// classes.
				Assert.Contains("ctrlConfiguration.ComRegister: System.NotImplementedException", registered);

				string unregistered = RunFrame("unregister", registry);
				Assert.Contains("unregistered PFOqtOmtDtm.DtmMain", unregistered);
				Assert.Contains("unregistered PFOqtOmtDtm.ConfigurationControl", unregistered);
				// After unregistering, no registry path and no exception may appear in the output.
				Assert.DoesNotContain("HKEY_CLASSES_ROOT", unregistered);
				Assert.DoesNotContain("Exception", unregistered);
			}
			finally
			{
				// Removes the temporary registry folder recursively.
				Directory.Delete(registry, true);
			}
		}
	}
}
