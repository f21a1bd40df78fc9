/*
 * All five members throw Falta on each call, so no txt or XML input is read, and resultado,
 * qtErros and erros never come back.
 */
namespace NFe_Util_2G
{
    public partial class Util
    {
        /// <summary>
        /// geraChaveNFe and codigoSeguranca are not read before the throw, so any value, zero or
        /// null included, ends the same way.
        /// </summary>
        public string Txt2XML(string txt, int geraChaveNFe, string codigoSeguranca, out string txtNumerado, out int resultado, out string erros, out int qtErros, out string msgResultado) => throw Falta;
        public string Txt2XML2G(string txt, int geraChaveNFe, string codigoSeguranca, out string txtNumerado, out int resultado, out string erros, out int qtErros,
            out string msgResultado) => throw Falta;
        public string XML2Txt(string XML, out string erros, out int qtErros, out int resultado, out string msgResultado) => throw Falta;
        public string XML2Txt310(string XML, out string erros, out int qtErros, out int resultado, out string msgResultado) => throw Falta;
        public string Txt2XML310(string txt, int geraChaveNFe, string codigoSeguranca, out string txtNumerado, out int resultado, out string erros, out int qtErros,
            out string msgResultado) => throw Falta;
    }
}
