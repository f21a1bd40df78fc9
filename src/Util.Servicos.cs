/*
 * Every member of this part of Util throws Falta as soon as it is called, whether it returns an
 * int or a string, so neither the return value nor the long out lists ever carry data back. Proxy,
 * usuario, senha and, where present, licenca are accepted but never read, and the same holds for
 * every other argument.
 */
namespace NFe_Util_2G
{
    public partial class Util
    {
        public int ConsultaCad2G(string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out string msgResultado,
            string tpArgumento, string argumento, string proxy, string usuario, string senha) => throw Falta;
        /// <summary>
        /// DPEC is passed by ref, but the throw comes before any write, so the caller's string
        /// keeps the value it had, while DPECAssinado, dhRegDPEC and nRegDPEC stay unassigned.
        /// </summary>
        public int EnviaDPEC(ref string DPEC, string nomeCertificado, out string DPECAssinado, out string msgRetWS, out string msgResultado, out string dhRegDPEC, out string nRegDPEC,
            string proxy, string usuario, string senha, string licenca) => throw Falta;
        public int ConsultaDPEC(int tipoAmbiente, string nomeCertificado, out string msgDados, out string msgRetWS, out string msgResultado, string tpArgumento, string argumento,
            out string DPEC, string proxy, string usuario, string senha, string licenca) => throw Falta;
        public int UpLoadNFe(string padrao, string login, string NFe, out string msgDados, out string msgRetWS, out string msgResultado, out string listaMsg, string proxy,
            string usuario, string senha) => throw Falta;
        /// <summary>
        /// msgDados is ref here rather than out, so the throw leaves the caller's msgDados
        /// unchanged and chvCLe unset.
        /// </summary>
        public int EnviaCLe(int tipoAmbiente, string nomeCertificado, out string msgCabec, ref string msgDados, out string msgRetWS, out string msgResultado, out string chvCLe,
            string proxy, string usuario, string senha) => throw Falta;
        /// <summary>
        /// The method declares both a string result and an int cStat, but it produces neither
        /// because it throws Falta, so ultNSU, indNFe and indEmi have no effect whatever their
        /// values.
        /// </summary>
        public string ConsultaNFDest(string siglaWS, string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, string CNPJ, int indNFe, int indEmi, string ultNSU, out string dhResp, out int indCont, out string ultNSUConsultado, string proxy, string usuario,
            string senha, string licenca) => throw Falta;
        public string DownloadNFWS(string siglaWS, string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, string CNPJDest, string chaveNFe, string proxy, string usuario, string senha, string licenca) => throw Falta;
        public string DownloadNFWeb(string nomeCertificado, string chaveNFe, string CNPJ, out int resultado, out string msgResultado, string licenca) => throw Falta;
        /// <summary>
        /// nroRecibo is an out value here and an input to BuscaGNRE, but both methods throw Falta,
        /// so no receipt can pass from one to the other, and the caller's ref msgDados stays
        /// untouched.
        /// </summary>
        public int EnviaGNRE(int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, out string msgRetWS, out string msgResultado, out string nroRecibo,
            out string dhRecibo, out string tEstProc, string proxy, string usuario, string senha) => throw Falta;
        public string BuscaGNRE(int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, string nroRecibo, out int cStat,
            out string msgResultado, string proxy, string usuario, string senha) => throw Falta;
        public string ConsultaConfigGNRE(int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, string UF, string receita, out int cStat,
            out string msgResultado, string proxy, string usuario, string senha) => throw Falta;
        public int ConsultaCT(string siglaWS, string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS,
            out string msgResultado, string chaveCTe, string proxy, string usuario, string senha) => throw Falta;
        /// <summary>
        /// consNSU and distNSU share their leading arguments and differ in taking NSU or
        /// ultNSURecebido, and in returning NSUXML and schemaXML or qtdeDocto. Both throw Falta, so
        /// ultNSU and maxNSU are never returned for a follow-up call.
        /// </summary>
        public string consNSU(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
            string CNPJ, string cUF, string NSU, out string verAplic, out string dhResp, out string ultNSU, out string maxNSU, out string NSUXML, out string schemaXML, string proxy,
            string usuario, string senha, string licenca) => throw Falta;
        public string distNSU(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
            string CNPJ, string cUF, string ultNSURecebido, out string verAplic, out string dhResp, out string ultNSU, out string maxNSU, out int qtdeDocto, string proxy,
            string usuario, string senha, string licenca) => throw Falta;
    }
}
