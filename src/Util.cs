/*
 * Gives the COM-visible Util class its version reporting and the shared helpers that the other
 * parts of the class use to run operations and build NF-e XML. Operations run through Executa,
 * which turns an exception into an error code plus the exception's message. XML fragments are put
 * together from name/value pairs by Campos and Grupo and wrapped in a namespaced, versioned root
 * by Msg. V, Texto and SemDeclaracao read and flatten XML so that one document can be placed
 * inside another.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace NFe_Util_2G
{
    [ComVisible(true)]
    [Guid("5b0e7c2a-3f4d-4e8a-9c61-2d7f0a9b8e13")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("NFe_Util_2G.Util")]
    public partial class Util : NFe_Util_2G_Interface
    {
        public string Versao() => "NFe_Util_2G " + Assembly.GetExecutingAssembly().GetName().Version;
        public string Versao2G(out string DLL_nome, out string DLL_versao, out string DLL_data, out string DLL_dataValidade, out string URL_versao, out string URL_data)
        {
            // All three values come from the DLL file on disk: its name, its file version and its
            // last write date as yyyy-MM-dd.
            DLL_nome = Path.GetFileName(Dll);
            DLL_versao = FileVersionInfo.GetVersionInfo(Dll).FileVersion;
            DLL_data = File.GetLastWriteTime(Dll).ToString("yyyy-MM-dd");
            DLL_dataValidade = URL_versao = URL_data = "";
            return Versao();
        }
        public string versaoLicenca(string CNPJ, string licenca) => Versao() + " - CNPJ: " + CNPJ + " - licença: " + licenca;
        // caminho da DLL (não o da cópia de sombra), ao lado do qual fica a configuração
        static string Dll => new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
        static NotImplementedException Falta => new NotImplementedException();
        static readonly XNamespace NS = "http://www.portalfiscal.inf.br/nfe";
        static int Retorno(int codigo, string msg, out string msgResultado)
        {
            msgResultado = msg;
            return codigo;
        }
        /// <summary>
        /// On success the action's string is returned with code 0 and "OK". On any exception the
        /// result is "" and the caller's codigoErro is used, so an empty result alone does not tell
        /// success from failure.
        /// </summary>
        static string Executa(Func<string> acao, int codigoErro, out int cResultado, out string msgResultado)
        {
            try
            {
                var r = acao();
                cResultado = Retorno(0, "OK", out msgResultado);
                return r;
            }
            catch (Exception e) { cResultado = Retorno(codigoErro, e.Message, out msgResultado); return ""; }
        }
        // valor do primeiro descendente com esse nome (qualquer namespace), "" se não há
        static string V(XElement e, string nome) => e?.Descendants().FirstOrDefault(x => x.Name.LocalName == nome)?.Value ?? "";
        static string Texto(XElement e) => e.ToString(SaveOptions.DisableFormatting);
        /// <summary>
        /// Strips an XML declaration so the text can be nested inside another element.
        /// </summary>
        static string SemDeclaracao(string xml) => Regex.Replace(xml, @"<\?xml[^>]*\?>", "").Trim();
        /// <summary>
        /// conteudo is inserted unescaped and must already be XML. For example, Msg("x", "3.10",
        /// "&lt;a&gt;1&lt;/a&gt;") yields an x root in the NS namespace with versao="3.10" wrapping
        /// &lt;a&gt;1&lt;/a&gt;.
        /// </summary>
        static string Msg(string raiz, string versao, string conteudo) => "<" + raiz + " xmlns=\"" + NS + "\" versao=\"" + versao + "\">" + conteudo + "</" + raiz + ">";
        // campos a partir de pares nome, valor; valores vazios ficam de fora
        static string Campos(params string[] campos)
        {
            var conteudo = "";
            // Reads campos in name/value pairs, so it needs an even count. Campos("a", "1", "b",
            // "") yields "<a>1</a>", and values are escaped.
            for (int i = 0; i < campos.Length; i += 2)
                if (!string.IsNullOrEmpty(campos[i + 1])) conteudo += "<" + campos[i] + ">" + SecurityElement.Escape(campos[i + 1]) + "</" + campos[i] + ">";
            return conteudo;
        }
        /// <summary>
        /// A group whose values are all empty still emits "&lt;tag&gt;&lt;/tag&gt;".
        /// </summary>
        static string Grupo(string tag, params string[] campos) => "<" + tag + ">" + Campos(campos) + "</" + tag + ">";
    }
}
