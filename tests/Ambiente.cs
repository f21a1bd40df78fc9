using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

// O que os testes preparam: o certificado de teste, os servidores e uma NF-e mínima.
static class Ambiente
{
    public static readonly string Certificado = "NFE UTIL TESTE:12345678000195", Pasta = System.AppDomain.CurrentDomain.BaseDirectory + "/../../..";
    /// <summary>
    /// Runs once per test process; creates the test certificate only if no subject in
    /// CurrentUser\My contains Certificado.
    /// </summary>
    static Ambiente()
    {
        var loja = new X509Store(StoreName.My, StoreLocation.CurrentUser);
        loja.Open(OpenFlags.ReadOnly);
        if (!loja.Certificates.Cast<X509Certificate2>().Any(c => c.Subject.Contains(Certificado)))
            Process.Start("bash", Pasta + "/certificado.sh '" + Certificado + "'").WaitForExit();
        var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(new System.Uri(typeof(NFe_Util_2G.Util).Assembly.CodeBase).LocalPath);
        // Remove before Add so a second run does not leave the key twice. RejeicoesECodigosLocais
        // passes "PARADO" as the UF and expects 5005 from this address.
        config.AppSettings.Settings.Remove("PARADO");
        config.AppSettings.Settings.Add("PARADO", "http://127.0.0.1:9");
        config.Save();
    }
    // inicia um servidor (python3 do Debian) e espera a porta abrir; quem chama o encerra com Kill
    public static Process Servidor(string argumentos, int porta)
    {
        // Standard input is redirected so the server sees its input close when this process ends.
        var processo = Process.Start(new ProcessStartInfo("/usr/bin/python3", argumentos) { UseShellExecute = false, RedirectStandardInput = true });
        // Waits at most 100 × 100 ms, about 10 s; the process is returned even if the port never
        // opened.
        for (int i = 0; i < 100; i++)
            try { new TcpClient("127.0.0.1", porta).Close(); break; }
            catch (SocketException) { Thread.Sleep(100); }
        return processo;
    }
    // o stand-in da SEFAZ do NFe_Util_2G.dll.config, um para todos os testes; termina com esta execução, que lhe fecha a entrada
    static readonly Process sefaz = Servidor(Pasta + "/../stubs/sefaz.py 8765", 8765);
    /// <summary>
    /// A nonzero code yields an empty key, which makes later asserts fail rather than this throw.
    /// </summary>
    public static string NovaChave() => new NFe_Util_2G.Util().CriaChaveNFe2G("35", "15", "01", "12345678000195", "55", "1", "1", "1", "", out _, out _, out _, out var chave) == 0 ? chave : "";
    public static string NFe(string chave, string vNF) => "<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe versao=\"3.10\" Id=\"NFe" + chave + "\"><ide><cUF>35</cUF>" +
        "<tpAmb>2</tpAmb><dhEmi>2015-01-02T10:00:00-02:00</dhEmi><verProc>1</verProc></ide><emit><CNPJ>12345678000195</CNPJ><IE>1</IE></emit><dest><CPF>123</CPF>" +
        "<UF>SP</UF></dest><det nItem=\"1\"><prod/></det><total><ICMSTot><vICMS>1.00</vICMS><vST>0.00</vST><vNF>" + vNF + "</vNF></ICMSTot></total><transp/></infNFe></NFe>";
}
