/*
 * Both members throw Falta on each call, leaving qtdeErros, erroXML and msgResultado unset for any
 * input.
 */
namespace NFe_Util_2G
{
    public partial class Util
    {
        public int ValidaXML(string XML, int tipoXML, out string msgResultado, out int qtdeErros, out string erroXML) => throw Falta;
        public int ValidaSchemaXML(string XML, string NomeArquivoSchemaXML, out string msgResultado, out int qtdeErros, out string erroXML) => throw Falta;
    }
}
