/*
 * Checks the operations that need no server or certificate: access keys, contingency and Code 128C
 * barcodes, XML indentation, file reading and Base64, and the batch-to-proc-to-DPEC chain. Each
 * test builds its own Util and compares several results at once as tuples. The last test feeds the
 * lot built by MontaLoteNFe into MontaProcNFe and criaDPEC, using a receipt response that holds
 * one matching protocol and one that matches nothing.
 */
using System;
using System.IO;
using NFe_Util_2G;
using Xunit;

public class ArquivosTests
{
    readonly Util util = new Util();

    [Fact]
    public void ChaveDeAcessoECodigosDeBarras()
    {
        // The 44-digit key traces as UF 35, year 09, month 05, the 14-digit CNPJ, model 55, series
        // 001, number 000000123, emission type 1, cNF 12345678 and check digit 9.
        util.CriaChaveNFe2G("35", "09", "05", "12345678000195", "55", "1", "123", "1", "12345678", out _, out var cNF, out var cDV, out var chave);
        Assert.Equal(("12345678", "9", "35090512345678000195550010000001231123456789"), (cNF, cDV, chave));
        // The version without emission type pads cNF to nine digits, 012345678, and the check
        // digit becomes 0.
        util.CriaChaveNFe("35", "09", "05", "12345678000195", "55", "1", "123", "12345678", out _, out cNF, out _, out chave);
        Assert.Equal(("012345678", "35090512345678000195550010000001230123456780"), (cNF, chave));
        // A CNPJ with punctuation is rejected with 5001.
        Assert.Equal(5001, util.CriaChaveNFe2G("35", "09", "05", "12.345.678/0001-95", "55", "1", "123", "1", "", out _, out _, out _, out _));
        util.CriaCodigoBarrasContingencia("35", 1, "12345678000195", 1234.56, 1, 2, new DateTime(2009, 5, 7), out var codigo, out _);
        util.GeraStringCode128C("1234", out var texto, out _);
        Assert.Equal(("351123456780001950000000012345612079", "Í,BrÎ"), (codigo, texto));
        // Code 128C packs digits in pairs, so the odd-length "123" gives 5001.
        Assert.Equal(5001, util.GeraStringCode128C("123", out _, out _));
    }

    [Fact]
    public void UtilitariosDeXmlEArquivo()
    {
        Assert.Equal("<a><b>1</b></a>", util.EliminaIdentacaoXML(util.IdentaXML("<a><b>1</b></a>", out var r, out _), out r, out _));
        // Unclosed XML leaves 5002 in r, which is asserted below.
        util.IdentaXML("<a>", out r, out _);
        var arquivo = Path.GetTempFileName();
        // Two raw bytes. The assertion expects them read back as "aç" and Base64-encoded as
        // "Yec=".
        File.WriteAllBytes(arquivo, new byte[] { 0x61, 0xE7 });
        // A missing file gives 5003.
        util.LeArquivoANSI(arquivo + "x", out var falta, out _);
        Assert.Equal(("aç", "Yec=", "aç", 5002, 5003), (util.LeArquivoANSI(arquivo, out _, out _), util.ConverteArquivoBase64(arquivo, out _, out _), util.decodeBase64("YcOn", out _, out _), r, falta));
    }

    [Fact]
    public void LoteProtocolosProcEDPEC()
    {
        // The first protNFe has chNFe "1", which matches no NF-e in the lot. Only k1 receives a
        // protocol, so qtdeProc is 1.
        string k1 = "35000000000000000000000000000000000000000001", ret = "<retConsReciNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><nRec>9</nRec><cStat>104</cStat>" +
            "<protNFe><chNFe>1</chNFe></protNFe><protNFe><chNFe>" + k1 + "</chNFe></protNFe></retConsReciNFe>";
        // The second NF-e's key is k1 with every '1' replaced by '2', so the lot holds two
        // distinct keys.
        var lote = util.MontaLoteNFe("3.10", "7", Ambiente.NFe(k1, "10.00") + Ambiente.NFe(k1.Replace('1', '2'), "5.00"), out var qtde, out var r, out _);
        util.PegaProtNFe(ret, out _, out _, out _, out var nRec, out var cStat, out _, out _, out _, out _, out var qtdeProt, out r, out _);
        var proc = util.MontaProcNFe("3.10", lote, ret, out var qtdeNFe, out var qtdeProc, out r, out _);
        Assert.Equal((2, "9", 104, 2, 2, 1), (qtde, nRec, cStat, qtdeProt, qtdeNFe, qtdeProc));
        Assert.Contains(k1 + "\"><ide>", proc);
        Assert.EndsWith("<chNFe>" + k1 + "</chNFe></protNFe></nfeProc>", proc);
        // criaDPEC builds one ideDec from the emitter data and one resNFe per NF-e, carrying the
        // recipient, vNF, vICMS and vST.
        Assert.Contains("<infDPEC Id=\"DPEC12345678000195\"><ideDec><cUF>35</cUF><tpAmb>2</tpAmb><verProc>1</verProc><CNPJ>12345678000195</CNPJ><IE>1</IE></ideDec>" +
            "<resNFe><chNFe>" + k1 + "</chNFe><CPF>123</CPF><UF>SP</UF><vNF>10.00</vNF><vICMS>1.00</vICMS><vST>0.00</vST></resNFe><resNFe>", util.criaDPEC(lote, out r, out _, out _));
    }
}
