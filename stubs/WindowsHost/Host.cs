// Stand-in for the Windows host of UctoDS.exe: the part of Windows and .NET Framework that Mono
// lacks here, no more. It runs UctoDS.exe, which lies beside it, in an AppDomain whose config
// file is UctoDS.xml of the current folder, with a Windows version in Environment.OSVersion
// (option --windows, default 10.0) and the .NET 4.8 Release value in the registry folder it
// ships (MONO_REGISTRY_PATH, unless already set). The exit code is UctoDS's.
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace WindowsHost
{
    public static class Host
    {
        public static int Main(string[] args)
        {
            Version windows = new Version(args.Length == 2 && args[0] == "--windows" ? args[1] : "10.0");
            AppDomain domain = CreateDomain(Path.GetFullPath("UctoDS.xml"), windows);
            return domain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UctoDS.exe"));
        }

        /// <summary>
        /// A domain based in this launcher's folder, reading configFile, on the given Windows version.
        /// </summary>
        public static AppDomain CreateDomain(string configFile, Version windows)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(folder, "registry"));
            }

            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = configFile };
            AppDomain domain = AppDomain.CreateDomain("UctoDS", null, setup);
            domain.SetData("WindowsVersion", windows);
            domain.DoCallBack(PrepareDomain);
            return domain;
        }

        private static void PrepareDomain()
        {
            // Mono keeps Environment.OSVersion in its static field os, one per domain. The
            // platform stays Unix: Mono's WinForms picks its X11 driver by it.
            Version windows = (Version)AppDomain.CurrentDomain.GetData("WindowsVersion");
            FieldInfo os = typeof(Environment).GetField("os", BindingFlags.Static | BindingFlags.NonPublic);
            os.SetValue(null, new OperatingSystem(PlatformID.Unix, windows));

            // Once System.Web.Services is used, Mono's System.Web puts its own configuration
            // system in place, which reads appSettings from UctoDS.exe.config instead of the
            // domain's config file. As on Windows, the client configuration system stays.
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object clientConfigSystem = configSystem.GetValue(null);
            RuntimeHelpers.RunClassConstructor(Type.GetType("System.Web.HttpRuntime, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a").TypeHandle);
            configSystem.SetValue(null, clientConfigSystem);
        }
    }
}
