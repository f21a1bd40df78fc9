using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NFe_Util_2G
{
    [ComVisible(true)]
    [Guid("5b0e7c2a-3f4d-4e8a-9c61-2d7f0a9b8e13")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("NFe_Util_2G.Util")]
    public partial class Util : NFe_Util_2G_Interface
    {
        public string Versao() => "NFe_Util_2G " + Assembly.GetExecutingAssembly().GetName().Version;
        public string Versao2G(out string DLL_nome, out string DLL_versao, out string DLL_data, out string DLL_dataValidade, out string URL_versao,
            out string URL_data)
        {
            var dll = Assembly.GetExecutingAssembly().Location;
            DLL_nome = Path.GetFileName(dll);
            DLL_versao = FileVersionInfo.GetVersionInfo(dll).FileVersion;
            DLL_data = File.GetLastWriteTime(dll).ToString("yyyy-MM-dd");
            DLL_dataValidade = URL_versao = URL_data = "";
            return Versao();
        }
        public string versaoLicenca(string CNPJ, string licenca) => Versao() + " - CNPJ: " + CNPJ + " - licença: " + licenca;
    }
}
