using System;

namespace NFe_Util_2G
{
    public partial class Util
    {
        public string CancelaNF2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS,
            out int cStat, out string msgResultado, string chaveNFe, string nProtocolo, string justificativa, out string nProtocoloCanc,
            out string dProtocoloCanc, string proxy, string usuario, string senha, string licenca) => throw new NotImplementedException();
        public string InutilizaNroNF2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados,
            out string msgRetWS, out int cStat, out string msgResultado, string cUF, string ano, string CNPJ, string modelo, string serie,
            string nroNFeInicial, string nroNFeFinal, string justificativa, out string nProtocoloInut, out string dProtocoloInut, string proxy,
            string usuario, string senha, string licenca) => throw new NotImplementedException();
        public string EnviaCCe2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS,
            out int cStat, out string msgResultado, string chaveNFe, string textoCorrecao, int textoAcentuado, int nroCCe, string dataCorrecao,
            out string nroProtocolo, out string dhProtocolo, string proxy, string usuario, string senha, string licenca) => throw new NotImplementedException();
        public string CriaProcCancNFe2G(string siglaWS, ref string cancNFe, out string protocolo, out string retCancNFe, out int resultado,
            string nomeCertificado, out string msgResultado, string proxy, string usuario, string senha) => throw new NotImplementedException();
        public string EnviaManDest(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS,
            out int cStat, out string msgResultado, string chaveNFe, string CNPJAutor, string dhEvento, int tpEvento, string xJust,
            out string nroProtocolo, out string dhProtocolo, string proxy, string usuario, string senha, string licenca) => throw new NotImplementedException();
        public string InutilizaNroNF2G_xBase(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados,
            out string msgRetWS, out int cStat, out string msgResultado, string cUF, string ano, string CNPJ, string modelo, string serie,
            string nroNFeInicial, string nroNFeFinal, string justificativa, out string nProtocoloInut, out string dProtocoloInut, string proxy,
            string licenca) => throw new NotImplementedException();
        public string CancelaNFEvento(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados,
            out string msgRetWS, out int cStat, out string msgResultado, string chaveNFe, string nProtocolo, string justificativa, string dhEvento,
            out string nProtocoloCanc, out string dProtocoloCanc, string proxy, string usuario, string senha, string licenca) => throw new NotImplementedException();
        public string ConsultaNFEvento(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados,
            out string msgRetWS, out int cStat, out string msgResultado, string chaveNFe, out string protNFe, out string eventoCanc,
            out string eventoCCe, string proxy, string usuario, string senha) => throw new NotImplementedException();
        public string EnviaEPEC(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS,
            out int resultado, out string msgResultado, string XMLNFe, string dhEvento, out string nProtocoloEPEC, out string dProtocoloEPEC,
            out string listaChNFe, string proxy, string usuario, string senha, string licenca) => throw new NotImplementedException();
        public string EnviaPedProrrog(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados,
            out string msgRetWS, out int cStat, out string msgResultado, string chaveNFe, string nProt, string itensPedido, string tpEvento,
            int textoAcentuado, int nroSeq, string dataEvento, out string nroProtocolo, out string dhProtocolo, string proxy, string usuario,
            string senha, string licenca) => throw new NotImplementedException();
        public string itemPedido(string numItem, string qtdeItem) => throw new NotImplementedException();
        public string EnviaCancPedProrrog(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados,
            out string msgRetWS, out int cStat, out string msgResultado, string chaveNFe, string tpEvento, string idPedidoCancelado, string nProt,
            int textoAcentuado, int nroSeq, string dataEvento, out string nroProtocolo, out string dhProtocolo, string proxy, string usuario,
            string senha, string licenca) => throw new NotImplementedException();
    }
}
