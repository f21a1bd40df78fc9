using System;

namespace NFe_Util_2G
{
    public partial class Util
    {
        public int CriaChaveNFe(string cUF, string Ano, string Mes, string CNPJ, string modelo, string serie, string numero, string codigoSeguranca,
            out string msgResultado, out string cNF, out string cDV, out string chaveNFe) => throw new NotImplementedException();
        public int CriaChaveNFe2G(string cUF, string Ano, string Mes, string CNPJ, string modelo, string serie, string numero, string tpEmis,
            string codigoSeguranca, out string msgResultado, out string cNF, out string cDV, out string chaveNFe) => throw new NotImplementedException();
        public string criaDPEC(string _NFeLote, out int _resultado, out string _msgResultado, out string _erroXML) => throw new NotImplementedException();
        public int CriaCodigoBarrasContingencia(string cUF, int tipoEmissao, string CNPJ, double valorTotalNFe, int destaqueICMSproprio,
            int destaqueICMSST, DateTime dataEmissaoNFe, out string codigoBarras, out string msgResultado) => throw new NotImplementedException();
        public int GeraStringCode128C(String codigo, out String code128c, out String msgErro) => throw new NotImplementedException();
        public string IdentaXML(string txtXML, out int cResultado, out string msgResultado) => throw new NotImplementedException();
        public string EliminaIdentacaoXML(string txtXML, out int cResultado, out string msgResultado) => throw new NotImplementedException();
        public string LeArquivoANSI(string nomeArquivo, out int cResultado, out string msgResultado) => throw new NotImplementedException();
        public string encodeBase64(string nomeArquivo, out int cResultado, out string msgResultado) => throw new NotImplementedException();
        public string decodeBase64(string txtBase64, out int cResultado, out string msgResultado) => throw new NotImplementedException();
        public string ConverteArquivoBase64(string nomeArquivo, out int cResultado, out string msgResultado) => throw new NotImplementedException();
        public string MontaLoteNFe(string versao, string idLote, string NFe, out int quantidadeNFe, out int cResultado, out string msgResultado) => throw new NotImplementedException();
        public string PegaProtNFe(string retConsReciNFe, out string versao, out int tpAmb, out string verAplic, out string nRec, out int cStat,
            out string xMotivo, out int cUF, out int cMsg, out string xMsg, out int qtdeProtNFe, out int cResultado, out string msgResultado) => throw new NotImplementedException();
        public string MontaProcNFe(string versao, string enviNFe, string retConsReciNFe, out int qtdeNFe, out int qtdeProcNFe, out int cResultado,
            out string msgResultado) => throw new NotImplementedException();
    }
}
