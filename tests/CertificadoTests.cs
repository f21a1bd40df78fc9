/*
 * Checks signing and signature validation, certificate lookup by partial name and through the
 * selection window, and the NFC-e URL, QR code and signing. Valida wraps ValidaAssinatura to
 * return only its code. The selection-window test drives the dialog from a WinForms Timer, because
 * PegaNomeCertificado blocks until the form is accepted.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NFe_Util_2G;
using Xunit;

public class CertificadoTests
{
    readonly Util util = new Util();
    /// <summary>
    /// A model-65 key is used, as NFC-e needs.
    /// </summary>
    readonly string nfe = Ambiente.NFe("35150112345678000195650010000000011000000015", "10.00");
    int Valida(string xml) => util.ValidaAssinatura(xml, out _, out _, out _, out _, out _, out _, out _);

    [Fact]
    public void AssinaturaValeEQuebraSeOXmlMuda()
    {
        var assinado = util.Assinar(nfe, "infNFe", Ambiente.Certificado, out _, out _);
        Assert.Equal(0, util.ValidaAssinatura(assinado, out _, out var titular, out var cnpj, out _, out _, out _, out _));
        util.Assinar(nfe, "infNFe", "OUTRO", out var semCertificado, out _);
        // A changed value (10.00 to 11.00) and an unsigned NF-e both give 5007. An unknown
        // certificate name gives 5004 on signing.
        Assert.Equal(("NFE UTIL TESTE", "12345678000195", 5007, 5007, 5004), (titular, cnpj, Valida(assinado.Replace("10.00", "11.00")), Valida(nfe), semCertificado));
    }

    [Fact]
    public void DadosDoCertificadoEJanelaDeEscolha()
    {
        var nome = "TESTE:1234";
        // The partial name "TESTE:1234" is expanded through ref to the full subject. The start and
        // end years are 10 apart.
        util.PegaDadosCertificado(ref nome, out _, out _, out var cnpj, out _, out _, out var inicio, out var fim);
        Assert.Equal(("CN=" + Ambiente.Certificado, "12345678000195", 10), (nome, cnpj, int.Parse(fim.Substring(0, 4)) - int.Parse(inicio.Substring(0, 4))));
        // Fires on the dialog's message loop after 300 ms and stops first so it runs only once. It
        // then selects the test certificate and presses the accept button.
        var relogio = new Timer { Interval = 300, Enabled = true };
        relogio.Tick += (s, e) =>
        {
            relogio.Stop();
            var lista = Application.OpenForms[0].Controls.OfType<ListBox>().First();
            lista.SelectedItem = lista.Items.Cast<string>().First(x => x.Contains(Ambiente.Certificado));
            Application.OpenForms[0].AcceptButton.PerformClick();
        };
        // An empty name makes PegaNomeCertificado open the selection window.
        nome = "";
        Assert.Equal(0, util.PegaNomeCertificado(ref nome, out _));
        Assert.Equal("CN=" + Ambiente.Certificado, nome);
    }

    [Fact]
    public void UrlEQRCodeDaNFCe()
    {
        var url = "http://nfce";
        // dhEmi and the DigestValue appear in the URL as hex of their characters, for example
        // "abc=" becomes "6162633d".
        util.geraUrlNFCe("000001", "CSC123", "100", nfe.Replace("</NFe>", "<Signature><DigestValue>abc=</DigestValue></Signature></NFe>"), ref url, out _);
        Assert.Equal("http://nfce?chNFe=35150112345678000195650010000000011000000015&nVersao=100&tpAmb=2&cDest=123&dhEmi=323031352d30312d30325431303a30303a30302d30323a3030" +
            "&vNF=10.00&vICMS=1.00&digVal=6162633d&cIdToken=000001&cHashQRCode=bfdc0387df5b721b3c0c41b082f853e587d55ec1", url);
        var png = Path.GetTempFileName();
        util.geraQRCode(url, 4, png, out _);
        // The file must start with the PNG signature bytes.
        Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, File.ReadAllBytes(png).Take(4));
        var assinada = util.AssinarNFCe(nfe, Ambiente.Certificado, "000001", "CSC123", "100", "http://nfce", "1", out _, out _, out var lote, out url);
        // The QR URL goes in a CDATA section inside infNFeSupl, which comes before Signature.
        Assert.Contains("<infNFeSupl><qrCode><![CDATA[" + url + "]]></qrCode></infNFeSupl><Signature", assinada);
        Assert.Contains("<indSinc>1</indSinc><NFe", lote);
        Assert.Equal(0, Valida(assinada));
    }
}
