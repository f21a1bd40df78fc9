using System;

namespace NFe_Util_2G
{
    public partial class Util
    {
        public string Assinar(string XMLString, string RefUri, string NomeTitular, out int resultado, out string msgResultado) => throw new NotImplementedException();
        public int ValidaAssinatura(string XML, out string msgResultado, out string Titular, out string CNPJ, out string NroSerie,
            out string Emissor, out string InicioValidade, out string FimValidade) => throw new NotImplementedException();
        public int PegaNomeCertificado(ref string NomeCertificado, out string MsgResultado) => throw new NotImplementedException();
        public int PegaDadosCertificado(ref string Nome, out string MsgResultado, out string Titular, out string CNPJ, out string NroSerie,
            out string Emissor, out string InicioValidade, out string FimValidade) => throw new NotImplementedException();
        public int geraUrlNFCe(string idToken, string Token, string versaoQRCode, string NFCe, ref string url, out string msgResultado) => throw new NotImplementedException();
        public int geraQRCode(string URL, int escala, string nomeArquivo, out string msgResultado) => throw new NotImplementedException();
        public string AssinarNFCe(string NFe, string nomeCertificado, string idToken, string Token, string versaoQRCode, string URLConsulta,
            string indSinc, out int cStat, out string msgResultado, out string lote, out string urlNFCe) => throw new NotImplementedException();
    }
}
