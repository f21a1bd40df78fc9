using System.IO;
using System.Linq;
using System.Windows.Forms;
using NFe_Util_2G;
using Xunit;

public class CertificadoTests
{
    readonly Util util = new Util();
    const string Chave = "35150112345678000195650010000000011000000015";

    [Fact]
    public void AssinaturaValeEQuebraSeOXmlMuda()
    {
        var assinado = util.Assinar(Ambiente.NFe(Chave, "10.00"), "infNFe", Ambiente.Certificado, out var r, out _);
        Assert.Equal(0, r);
        Assert.Contains("<Reference URI=\"#NFe" + Chave + "\">", assinado);
        Assert.Equal(0, util.ValidaAssinatura(assinado, out _, out var titular, out var cnpj, out _, out _, out _, out _));
        Assert.Equal(("NFE UTIL TESTE", "12345678000195"), (titular, cnpj));
        Assert.Equal(5007, util.ValidaAssinatura(assinado.Replace("10.00", "11.00"), out _, out _, out _, out _, out _, out _, out _));
        Assert.Equal(5007, util.ValidaAssinatura(Ambiente.NFe(Chave, "10.00"), out _, out _, out _, out _, out _, out _, out _));
        util.Assinar(Ambiente.NFe(Chave, "10.00"), "infNFe", "OUTRO", out r, out _);
        Assert.Equal(5004, r);
    }

    [Fact]
    public void DadosDoCertificado()
    {
        var nome = "TESTE:1234";
        Assert.Equal(0, util.PegaDadosCertificado(ref nome, out _, out var titular, out var cnpj, out _, out _, out var inicio, out var fim));
        Assert.Equal(("CN=" + Ambiente.Certificado, "12345678000195", System.DateTime.Today.AddYears(10) > System.DateTime.Parse(fim)), (nome, cnpj, true));
        Assert.Equal(10, System.DateTime.Parse(fim).Year - System.DateTime.Parse(inicio).Year);
    }

    [Fact]
    public void JanelaListaECertificadoEscolhido()
    {
        var relogio = new Timer { Interval = 300 };
        relogio.Tick += (s, e) =>
        {
            relogio.Stop();
            var janela = Application.OpenForms[0];
            var lista = janela.Controls.OfType<ListBox>().First();
            lista.SelectedItem = lista.Items.Cast<string>().First(x => x.Contains(Ambiente.Certificado));
            ((Button)janela.AcceptButton).PerformClick();
        };
        relogio.Start();
        string nome = "";
        Assert.Equal(0, util.PegaNomeCertificado(ref nome, out _));
        Assert.Equal("CN=" + Ambiente.Certificado, nome);
    }

    [Fact]
    public void UrlEQRCodeDaNFCe()
    {
        var nfce = Ambiente.NFe(Chave, "10.00").Replace("</NFe>", "<Signature><DigestValue>abc=</DigestValue></Signature></NFe>");
        var url = "http://nfce/consulta";
        Assert.Equal(0, util.geraUrlNFCe("000001", "CSC123", "100", nfce, ref url, out _));
        Assert.Equal("http://nfce/consulta?chNFe=" + Chave + "&nVersao=100&tpAmb=2&cDest=123&dhEmi=323031352d30312d30325431303a30303a30302d30323a3030&vNF=10.00" +
            "&vICMS=1.00&digVal=6162633d&cIdToken=000001&cHashQRCode=bfdc0387df5b721b3c0c41b082f853e587d55ec1", url);
        var png = Path.GetTempFileName();
        Assert.Equal(0, util.geraQRCode(url, 4, png, out _));
        Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, File.ReadAllBytes(png).Take(4));
        var assinada = util.AssinarNFCe(Ambiente.NFe(Chave, "10.00"), Ambiente.Certificado, "000001", "CSC123", "100", "http://nfce/consulta", "1", out var r, out _, out var lote, out url);
        Assert.Contains("<infNFeSupl><qrCode><![CDATA[" + url + "]]></qrCode></infNFeSupl><Signature", assinada);
        Assert.Contains("<indSinc>1</indSinc><NFe", lote);
        Assert.Equal(0, util.ValidaAssinatura(assinada, out _, out _, out _, out _, out _, out _, out _));
    }
}
