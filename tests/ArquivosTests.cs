using System.IO;
using System.Text;
using NFe_Util_2G;
using Xunit;

public class ArquivosTests
{
    readonly Util util = new Util();
    const string Ret = "<retConsReciNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"3.10\"><tpAmb>2</tpAmb><verAplic>T</verAplic><nRec>351000000000001</nRec><cStat>104</cStat>" +
        "<xMotivo>Lote processado</xMotivo><cUF>35</cUF><protNFe versao=\"3.10\"><infProt><chNFe>1</chNFe><nProt>9</nProt></infProt></protNFe>" +
        "<protNFe versao=\"3.10\"><infProt><chNFe>35000000000000000000000000000000000000000099</chNFe><nProt>8</nProt></infProt></protNFe></retConsReciNFe>";

    [Fact]
    public void ChaveDeAcessoComDigitoModulo11()
    {
        Assert.Equal(0, util.CriaChaveNFe2G("35", "09", "05", "12345678000195", "55", "1", "123", "1", "12345678", out _, out var cNF, out var cDV, out var chave));
        Assert.Equal(("12345678", "9", "35090512345678000195550010000001231123456789"), (cNF, cDV, chave));
        Assert.Equal(0, util.CriaChaveNFe("35", "09", "05", "12345678000195", "55", "1", "123", "12345678", out _, out cNF, out cDV, out chave));
        Assert.Equal(("012345678", "35090512345678000195550010000001230123456780"), (cNF, chave));
        Assert.Equal(5001, util.CriaChaveNFe2G("35", "09", "05", "12.345.678/0001-95", "55", "1", "123", "1", "", out var msg, out _, out _, out chave));
        Assert.Contains("CNPJ", msg);
        Assert.Equal(0, util.CriaChaveNFe2G("35", "09", "05", "12345678000195", "55", "1", "123", "1", "", out _, out cNF, out _, out chave));
        Assert.Equal(44, chave.Length);
    }

    [Fact]
    public void CodigoDeContingenciaECode128C()
    {
        Assert.Equal(0, util.CriaCodigoBarrasContingencia("35", 1, "12345678000195", 1234.56, 1, 2, new System.DateTime(2009, 5, 7), out var codigo, out _));
        Assert.Equal("351123456780001950000000012345612079", codigo);
        Assert.Equal(0, util.GeraStringCode128C("1234", out var texto, out _));
        Assert.Equal("Í,BrÎ", texto);
        Assert.Equal(5001, util.GeraStringCode128C("123", out _, out _));
    }

    [Fact]
    public void UtilitariosDeXmlEArquivo()
    {
        var indentado = util.IdentaXML("<a><b>1</b></a>", out var r, out _);
        Assert.Contains("\n", indentado);
        Assert.Equal("<a><b>1</b></a>", util.EliminaIdentacaoXML(indentado, out r, out _));
        util.IdentaXML("<a>", out r, out _);
        Assert.Equal(5002, r);
        var arquivo = Path.GetTempFileName();
        File.WriteAllBytes(arquivo, new byte[] { 0x61, 0xE7 });
        Assert.Equal("aç", util.LeArquivoANSI(arquivo, out r, out _));
        Assert.Equal("aç", Encoding.GetEncoding(1252).GetString(System.Convert.FromBase64String(util.ConverteArquivoBase64(arquivo, out r, out _))));
        Assert.Equal("aç", util.decodeBase64(System.Convert.ToBase64String(Encoding.UTF8.GetBytes("aç")), out r, out _));
        util.LeArquivoANSI(arquivo + "x", out r, out _);
        Assert.Equal(5003, r);
    }

    [Fact]
    public void LoteProtocolosProcEDPEC()
    {
        var lote = util.MontaLoteNFe("3.10", "7", Ambiente.NFe("35000000000000000000000000000000000000000099", "10.00") + Ambiente.NFe("35000000000000000000000000000000000000000098", "5.00"), out var qtde, out var r, out _);
        Assert.Equal((2, 0), (qtde, r));
        Assert.Equal("<protNFe versao=\"3.10\"", util.PegaProtNFe(Ret, out _, out var tpAmb, out _, out var nRec, out var cStat, out _, out _, out _, out _, out var qtdeProt, out r, out _).Substring(0, 22));
        Assert.Equal((2, "351000000000001", 104, 2), (tpAmb, nRec, cStat, qtdeProt));
        var proc = util.MontaProcNFe("3.10", lote, Ret, out var qtdeNFe, out var qtdeProc, out r, out _);
        Assert.Equal((2, 1), (qtdeNFe, qtdeProc));
        Assert.Contains("Id=\"NFe35000000000000000000000000000000000000000099\"", proc);
        Assert.Contains("<nProt>8</nProt></infProt></protNFe></nfeProc>", proc);
        var dpec = util.criaDPEC(lote, out r, out _, out _);
        Assert.Contains("<infDPEC Id=\"DPEC12345678000195\"><ideDec><cUF>35</cUF><tpAmb>2</tpAmb><verProc>1</verProc><CNPJ>12345678000195</CNPJ><IE>1</IE></ideDec>" +
            "<resNFe><chNFe>35000000000000000000000000000000000000000099</chNFe><CPF>123</CPF><UF>SP</UF><vNF>10.00</vNF><vICMS>1.00</vICMS><vST>0.00</vST></resNFe><resNFe>", dpec);
    }
}
