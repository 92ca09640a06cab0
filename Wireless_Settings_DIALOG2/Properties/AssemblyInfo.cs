using System.Reflection;

// The dialogs use the title as the caption of their message boxes (asm_title).
[assembly: AssemblyTitle("ワイヤレスLANの設定")]
[assembly: AssemblyProduct("Wireless_Settings_DIALOG2")]
[assembly: AssemblyVersion("1.0.0.0")]
