/*
 * Runs authorization against the local SEFAZ server that Ambiente starts, signing with the test
 * certificate. The first test goes through status, asynchronous send and receipt lookup, the
 * synchronous send, proc rebuild and validation, and the V3 lot calls. The second covers a
 * rejected layout version and the local codes for an unknown certificate and an unreachable
 * service. Each NF-e uses a fresh key from NovaChave.
 */
using System.IO;
using NFe_Util_2G;
using Xunit;

public class AutorizacaoTests
{
    readonly Util util = new Util();
    readonly string c = Ambiente.Certificado;

    [Fact]
    public void StatusLoteReciboSincronoEConsulta()
    {
        // Status 107 is expected from the server.
        Assert.Equal(107, util.ConsultaStatus2G("SP", "SP", 2, c, "3.10", out _, out _, out _, "", "", ""));
        var nfe = Ambiente.NFe(Ambiente.NovaChave(), "10.00");
        // nfe is passed by ref and comes back signed. The receipt is reused in BuscaNFe2G.
        var recibo = util.EnviaNFe2G("SP", ref nfe, c, "3.10", out _, out _, out var cStat, out _, out _, out _, out _, "", "", "", "");
        Assert.Equal(103, cStat);
        var proc = util.BuscaNFe2G("SP", 2, ref nfe, recibo, c, "3.10", out _, out _, out cStat, out var msg, out var nProt, out _, out _, out _, "", "", "", "");
        Assert.Equal("100 - Autorizado o uso da NF-e", msg);
        // The proc must start with the same signed nfe that EnviaNFe2G returned through ref.
        Assert.StartsWith("<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"3.10\">" + nfe + "<protNFe", proc);
        proc = util.EnviaNFSincrono("SP", Ambiente.NFe(Ambiente.NovaChave(), "5.00"), c, "3.10", out _, out _, out cStat, out _, out nProt, out _, out var assinada, "", "", "", "");
        Assert.Equal(100, cStat);
        // Rebuilding the proc from the signed XML must give the same text and the same protocol.
        Assert.Equal(proc, util.CriaProcNFe(ref assinada, out var protocolo, out _, c, out _, "", "", ""));
        var arquivo = Path.GetTempFileName();
        File.WriteAllText(arquivo, proc);
        util.ValidaProcNFe(arquivo, out var r, c, out _, "", "", "");
        // Changing nProt in the file makes validation return 5008.
        File.WriteAllText(arquivo, proc.Replace("<nProt>" + nProt, "<nProt>9"));
        util.ValidaProcNFe(arquivo, out var alterado, c, out _, "", "", "");
        Assert.Equal((nProt, 100, 5008), (protocolo, r, alterado));
        var lote = util.MontaLoteNFe("3.10", "1", util.Assinar(Ambiente.NFe(Ambiente.NovaChave(), "1.00"), "infNFe", c, out _, out _), out _, out _, out _);
        util.EnviaLoteV3("SP", 2, c, "3.10", lote, 1, out _, out _, out var nRec, out _, out _, "", "", "", "");
        util.BuscaLoteV3("SP", 2, c, "3.10", out _, out cStat, out _, nRec, out _, out _, "", "", "");
        Assert.Equal(104, cStat);
    }

    [Fact]
    public void RejeicoesECodigosLocais()
    {
        var lote = util.MontaLoteNFe("2.00", "1", Ambiente.NFe(Ambiente.NovaChave(), "1.00"), out _, out _, out _);
        // Layout 2.00 is rejected with 225.
        Assert.Equal(225, util.EnviaLote2G("SP", 2, c, "2.00", ref lote, out _, out _, out _, out _, out _, "", "", "", ""));
        Assert.Equal(5004, util.ConsultaStatus2G("SP", "SP", 2, "NINGUEM", "3.10", out _, out _, out _, "", "", ""));
        Assert.Equal(5005, util.ConsultaStatus2G("PARADO", "SP", 2, c, "3.10", out _, out _, out _, "", "", ""));
    }
}
