/*
 * Sends NF-e events and the legacy cancellation and number voiding to the local SEFAZ server. The
 * constructor authorizes a fresh key synchronously before each test, because xUnit creates a new
 * instance per test, so events target an authorized NF-e. The event test then checks the XML sent
 * and each returned cStat together in one tuple.
 */
using NFe_Util_2G;
using Xunit;

public class EventosTests
{
    readonly Util util = new Util();
    readonly string c = Ambiente.Certificado, dh = "2015-01-02T11:00:00-02:00", chave = Ambiente.NovaChave();
    public EventosTests() =>
        util.EnviaNFSincrono("SP", Ambiente.NFe(chave, "10.00"), c, "3.10", out _, out _, out _, out _, out _, out _, out _, "", "", "", "");

    [Fact]
    public void CartaDeCorrecaoConsultaCancelamentoEOutrosEventos()
    {
        // The accented "Correção" must reach xCorrecao as "Correcao".
        var proc = util.EnviaCCe2G("SP", 2, c, "1.00", out _, out _, out var cce, out _, chave, "Correção", 0, 1, dh, out var nProt, out _, "", "", "", "");
        Assert.StartsWith("<procEventoNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.00\"><evento", proc);
        Assert.Contains("<xCorrecao>Correcao</xCorrecao>", proc);
        util.ConsultaNFEvento("SP", 2, c, "3.10", out _, out _, out _, out _, chave, out _, out var canc, out var evento, "", "", "");
        // An empty canc is expected, and the event list must contain the CC-e protocol.
        Assert.Equal(("", true), (canc, evento.Contains("<nProt>" + nProt + "</nProt>")));
        util.EnviaPedProrrog("SP", 2, c, "1.00", out var msgDados, out _, out var prorrog, out _, chave, "1", util.itemPedido("1", "2"), "111500", 0, 1, dh, out _, out _, "", "", "", "");
        // itemPedido builds the itemPedido fragment placed after nProt in detEvento.
        Assert.Contains("<nProt>1</nProt><itemPedido numItem=\"1\"><qtdeItem>2</qtdeItem></itemPedido></detEvento>", msgDados);
        util.EnviaManDest("AN", 2, c, "1.00", out msgDados, out _, out var manDest, out _, chave, "99999999000191", dh, 210240, "Não houve", out _, out _, "", "", "", "");
        // Sent to "AN", the event carries cOrgao 91.
        Assert.Contains("<cOrgao>91</cOrgao><tpAmb>2</tpAmb><CNPJ>99999999000191</CNPJ>", msgDados);
        util.CancelaNFEvento("SP", 2, c, "1.00", out _, out _, out var cancela, out _, chave, "1", "Justificativa do cancelamento", dh, out _, out _, "", "", "", "");
        util.EnviaCCe2G("SP", 2, c, "1.00", out _, out _, out var semNFe, out _, Ambiente.NovaChave(), "Correção", 0, 1, dh, out _, out _, "", "", "", "");
        util.EnviaEPEC("AN", 2, c, "1.00", out _, out _, out var epec, out _, Ambiente.NFe(Ambiente.NovaChave(), "3.00"), dh, out _, out _, out var lista, "", "", "", "");
        // A correction for a key that was never authorized gives 494. EPEC gives 136.
        Assert.Equal((135, 135, 135, 135, 101, 494, 136, 44), (cce, prorrog, manDest, cancela, util.ConsultaNF2G("SP", 2, c, "3.10", out _, out _, out _, chave, "", "", ""), semNFe, epec, lista.Length));
    }

    [Fact]
    public void CancelamentoEInutilizacao()
    {
        var proc = util.CancelaNF2G("SP", 2, c, "2.00", out var cancNFe, out _, out var cStat, out _, chave, "1", "Justificativa do cancelamento", out var nProt, out _, "", "", "", "");
        Assert.StartsWith("<procCancNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"2.00\"><cancNFe", proc);
        // Rebuilding the proc from the cancNFe returned by CancelaNF2G must match it and give back
        // the same protocol.
        Assert.Equal(proc, util.CriaProcCancNFe2G("SP", ref cancNFe, out var protocolo, out _, out _, c, out _, "", "", ""));
        proc = util.InutilizaNroNF2G_xBase("SP", 2, c, "3.10", out _, out _, out var inutilizada, out _, "35", "15", "12345678000195", "55", "1", "10", "20", "Justificativa da inutilizacao", out _, out _, "", "");
        // The Id traces as 35, 15, the CNPJ, 55, series 001, then the first and last numbers
        // padded to nine digits.
        Assert.Contains("<infInut Id=\"ID35151234567800019555001000000010000000020\">", proc);
        Assert.Equal((101, nProt, 102), (cStat, protocolo, inutilizada));
    }
}
