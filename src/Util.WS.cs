using System;

namespace NFe_Util_2G
{
    public partial class Util
    {
        public int ConsultaStatus2G(string siglaWS, string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados,
            out string msgRetWS, out string msgResultado, string proxy, string usuario, string senha) => throw new NotImplementedException();
        public int EnviaLote2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, out string msgRetWS,
            out string msgResultado, out string nRec, out string dhRecbto, out string tMed, string proxy, string usuario, string senha,
            string licenca) => throw new NotImplementedException();
        public string BuscaLote2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out int cStat,
            out string msgResultado, string nroRecibo, out string cMsg, out string xMsg, string proxy, string usuario, string senha) => throw new NotImplementedException();
        public int ConsultaNF2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS,
            out string msgResultado, string chaveNFe, string proxy, string usuario, string senha) => throw new NotImplementedException();
        public string EnviaNFe2G(string siglaWS, ref string NFe, string nomeCertificado, string versao, out string msgDados, out string msgRetWS,
            out int cStat, out string msgResultado, out string nroRecibo, out string dhRecbto, out string tMed, string proxy, string usuario,
            string senha, string licenca) => throw new NotImplementedException();
        public string BuscaNFe2G(string siglaWS, int tipoAmbiente, ref string NFeAssinada, string nroRecibo, string nomeCertificado, string versao,
            out string msgDados, out string msgRetWS, out int cStat, out string msgResultado, out string nroProtocolo, out string dhProtocolo,
            out string cMsg, out string xMsg, string proxy, string usuario, string senha, string licenca) => throw new NotImplementedException();
        public string CriaProcNFe(ref string NFeAssinada, out string protocolo, out int resultado, string nomeCertificado, out string msgResultado,
            string proxy, string usuario, string senha) => throw new NotImplementedException();
        public string CriaProcNFe2G(string siglaWS, ref string NFeAssinada, out string protocolo, out string retCancNFe, out int resultado,
            string nomeCertificado, out string msgResultado, string proxy, string usuario, string senha) => throw new NotImplementedException();
        public string EnviaNFSincrono(string siglaWS, string NFe, string nomeCertificado, string versao, out string msgDados, out string msgRetWS,
            out int cStat, out string msgResultado, out string nroProtocolo, out string dhProtocolo, out string NFAssinada, string proxy,
            string usuario, string senha, string licenca) => throw new NotImplementedException();
        public int EnviaLoteV3(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, string msgDados, int GZip,
            out string msgRetWS, out string msgResultado, out string nRec, out string dhRecbto, out string tMed, string proxy, string usuario,
            string senha, string licenca) => throw new NotImplementedException();
        public string BuscaLoteV3(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out int cStat,
            out string msgResultado, string nroRecibo, out string cMsg, out string xMsg, string proxy, string usuario, string senha) => throw new NotImplementedException();
        public string ValidaProcNFe(string nomeArquivo, out int resultado, string nomeCertificado, out string msgResultado, string proxy_Opc,
            string usuario_Opc, string senha_Opc) => throw new NotImplementedException();
    }
}
