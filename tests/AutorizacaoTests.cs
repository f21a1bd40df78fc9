using System.Configuration;
using NFe_Util_2G;
using Xunit;

public class AutorizacaoTests
{
    readonly Util util = new Util();
    public AutorizacaoTests() => Ambiente.Sefaz();

    [Fact]
    public void StatusLoteReciboSincronoEConsulta()
    {
        var c = Ambiente.Certificado;
        Assert.Equal(107, util.ConsultaStatus2G("SP", "SP", 2, c, "3.10", out _, out var ret, out var msg, "", "", ""));
        Assert.Contains("<cUF>35</cUF>", ret);
        var nfe = Ambiente.NFe(Ambiente.NovaChave(), "10.00");
        var recibo = util.EnviaNFe2G("SP", ref nfe, c, "3.10", out _, out _, out var cStat, out _, out var nRec, out _, out _, "", "", "", "");
        Assert.Equal((103, 15), (cStat, recibo.Length));
        var proc = util.BuscaNFe2G("SP", 2, ref nfe, recibo, c, "3.10", out _, out _, out cStat, out msg, out var nProt, out _, out _, out _, "", "", "", "");
        Assert.Equal("100 - Autorizado o uso da NF-e", msg);
        Assert.StartsWith("<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"3.10\"><NFe", proc);
        Assert.Contains("<nProt>" + nProt + "</nProt>", proc);
        var outra = Ambiente.NovaChave();
        proc = util.EnviaNFSincrono("SP", Ambiente.NFe(outra, "5.00"), c, "3.10", out _, out _, out cStat, out _, out nProt, out _, out var assinada, "", "", "", "");
        Assert.Equal(100, cStat);
        Assert.Contains(assinada + "<protNFe", proc);
        Assert.Equal(100, util.ConsultaNF2G("SP", 2, c, "3.10", out _, out ret, out _, outra, "", "", ""));
        Assert.Equal(proc, util.CriaProcNFe(ref assinada, out var protocolo, out var r, c, out _, "", "", ""));
        Assert.Equal((nProt, 100), (protocolo, r));
        Assert.Equal(217, util.ConsultaNF2G("SP", 2, c, "3.10", out _, out _, out _, outra.Substring(0, 43) + "9", "", "", ""));
        var arquivo = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(arquivo, proc);
        util.ValidaProcNFe(arquivo, out r, c, out _, "", "", "");
        Assert.Equal(100, r);
        System.IO.File.WriteAllText(arquivo, proc.Replace("<nProt>" + nProt, "<nProt>1" + nProt.Substring(1)));
        util.ValidaProcNFe(arquivo, out r, c, out _, "", "", "");
        Assert.Equal(5008, r);
        var lote = util.MontaLoteNFe("3.10", "1", util.Assinar(Ambiente.NFe(Ambiente.NovaChave(), "1.00"), "infNFe", c, out _, out _), out _, out _, out _);
        Assert.Equal(103, util.EnviaLoteV3("SP", 2, c, "3.10", lote, 1, out _, out _, out nRec, out _, out _, "", "", "", ""));
        util.BuscaLoteV3("SP", 2, c, "3.10", out _, out cStat, out _, nRec, out _, out _, "", "", "");
        Assert.Equal(104, cStat);
    }

    [Fact]
    public void RejeicoesECodigosLocais()
    {
        var c = Ambiente.Certificado;
        var lote = util.MontaLoteNFe("2.00", "1", Ambiente.NFe(Ambiente.NovaChave(), "1.00"), out _, out _, out _);
        Assert.Equal(225, util.EnviaLote2G("SP", 2, c, "2.00", ref lote, out _, out _, out var nRec, out _, out _, "", "", "", ""));
        Assert.Equal(5004, util.ConsultaStatus2G("SP", "SP", 2, "NINGUEM", "3.10", out _, out _, out _, "", "", ""));
        var config = ConfigurationManager.OpenExeConfiguration(new System.Uri(typeof(Util).Assembly.CodeBase).LocalPath);
        if (config.AppSettings.Settings["PARADO"] == null) config.AppSettings.Settings.Add("PARADO", "http://127.0.0.1:9");
        config.Save();
        Assert.Equal(5005, util.ConsultaStatus2G("PARADO", "SP", 2, c, "3.10", out _, out _, out _, "", "", ""));
    }
}
