/*
 * Both members of this part of Util throw Falta on every call without reading any argument, so no
 * out value reaches a caller.
 */
namespace NFe_Util_2G
{
    public partial class Util
    {
        public int geraPdfDANFE(string _NFe, string _origemDadosEmissor, string _quadroRecibo, string _quadroFatura, string _quadroISSQN, string _nroDPEC, string _separadorItem,
            string _nomePDF, out string msgResultado) => throw Falta;
        public int geraPdfDACTE(string XML, string logo, string quadroRecibo, string visualizar, string parametros, out string msgResultado) => throw Falta;
    }
}
