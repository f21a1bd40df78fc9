/*
 * Signs and verifies XML with certificates from the current user's personal store, reads
 * certificate details, and builds the NFC-e consultation URL and QR code image. Certificates are
 * looked up by a substring of their subject, so the name returned by PegaNomeCertificado or
 * PegaDadosCertificado can be passed straight to Assinar. AssinarNFCe chains the pieces in order.
 * It signs infNFe, builds the URL from the signed XML, inserts the URL as infNFeSupl, and wraps
 * the result in a lote.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using QRCoder;

namespace NFe_Util_2G
{
    public partial class Util
    {
        /// <summary>
        /// Every element whose tag name is RefUri gets its own enveloped signature, referenced
        /// through its Id attribute. Each signature is appended as the last child of that element's
        /// parent, so it sits beside the signed element rather than inside it. The method stops
        /// with 5004 when no certificate matches, and with 5002 for unreadable XML or when no
        /// element has that tag.
        /// </summary>
        public string Assinar(string XMLString, string RefUri, string NomeTitular, out int resultado, out string msgResultado)
        {
            var cert = Certificado(NomeTitular);
            if (cert == null) { resultado = Retorno(5004, "Certificado não encontrado: " + NomeTitular, out msgResultado); return ""; }
            var doc = new XmlDocument();
            try { doc.LoadXml(XMLString); }
            catch (Exception e) { resultado = Retorno(5002, "XML ilegível: " + e.Message, out msgResultado); return ""; }
            var elementos = doc.GetElementsByTagName(RefUri).Cast<XmlElement>().ToList();
            if (elementos.Count == 0) { resultado = Retorno(5002, "Elemento " + RefUri + " não encontrado", out msgResultado); return ""; }
            foreach (var elemento in elementos)
            {
                var assinatura = new SignedXml(doc) { SigningKey = cert.PrivateKey, KeyInfo = new KeyInfo() };
                // Uses RSA-SHA1 with SHA-1 digests. The enveloped transform drops the Signature
                // from the digest, and C14N canonicalizes the referenced element before hashing.
                assinatura.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
                var referencia = new Reference("#" + elemento.GetAttribute("Id")) { DigestMethod = SignedXml.XmlDsigSHA1Url };
                referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                referencia.AddTransform(new XmlDsigC14NTransform());
                assinatura.AddReference(referencia);
                // The signer's certificate is embedded in KeyInfo, and ValidaAssinatura reads it
                // from there to verify.
                assinatura.KeyInfo.AddClause(new KeyInfoX509Data(cert));
                assinatura.ComputeSignature();
                elemento.ParentNode.AppendChild(doc.ImportNode(assinatura.GetXml(), true));
            }
            resultado = Retorno(0, "XML assinado", out msgResultado);
            return doc.OuterXml;
        }
        /// <summary>
        /// Checks every Signature in the XML-DSig namespace against the first certificate in its
        /// own KeyInfo, and stops with 5007 at the first failure. Passing false to CheckSignature
        /// also validates the certificate itself, not only the signature value. When there are
        /// several valid signatures, the outputs describe the last one's certificate.
        /// </summary>
        public int ValidaAssinatura(string XML, out string msgResultado, out string Titular, out string CNPJ, out string NroSerie, out string Emissor, out string InicioValidade,
            out string FimValidade)
        {
            Titular = CNPJ = NroSerie = Emissor = InicioValidade = FimValidade = "";
            var doc = new XmlDocument();
            try { doc.LoadXml(XML); }
            catch (Exception e) { return Retorno(5002, "XML ilegível: " + e.Message, out msgResultado); }
            var assinaturas = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).Cast<XmlElement>().ToList();
            if (assinaturas.Count == 0) return Retorno(5007, "XML sem assinatura", out msgResultado);
            foreach (var elemento in assinaturas)
            {
                var assinatura = new SignedXml(doc);
                assinatura.LoadXml(elemento);
                var cert = assinatura.KeyInfo.OfType<KeyInfoX509Data>().First().Certificates.Cast<X509Certificate2>().First();
                if (!assinatura.CheckSignature(cert, false)) return Retorno(5007, "Assinatura ou certificado inválido", out msgResultado);
                Dados(cert, out Titular, out CNPJ, out NroSerie, out Emissor, out InicioValidade, out FimValidade);
            }
            return Retorno(0, "Assinatura válida", out msgResultado);
        }
        /// <summary>
        /// Shows a modal list of certificate subjects. NomeCertificado changes only when OK is
        /// pressed with a row selected. It then holds the full subject, which Certificado later
        /// matches by containment.
        /// </summary>
        public int PegaNomeCertificado(ref string NomeCertificado, out string MsgResultado)
        {
            var lista = new ListBox { Dock = DockStyle.Fill };
            lista.Items.AddRange(Certificados().Select(c => c.Subject).ToArray());
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            using (var janela = new Form { Text = "Selecione o certificado", AcceptButton = ok, Width = 600 })
            {
                janela.Controls.AddRange(new Control[] { lista, ok });
                if (janela.ShowDialog() != DialogResult.OK || lista.SelectedItem == null) return Retorno(5004, "Nenhum certificado selecionado", out MsgResultado);
            }
            NomeCertificado = (string)lista.SelectedItem;
            return Retorno(0, "Certificado selecionado", out MsgResultado);
        }
        /// <summary>
        /// Looks up the certificate by subject substring and replaces Nome with the full subject of
        /// the first match.
        /// </summary>
        public int PegaDadosCertificado(ref string Nome, out string MsgResultado, out string Titular, out string CNPJ, out string NroSerie, out string Emissor,
            out string InicioValidade, out string FimValidade)
        {
            Titular = CNPJ = NroSerie = Emissor = InicioValidade = FimValidade = "";
            var cert = Certificado(Nome);
            if (cert == null) return Retorno(5004, "Certificado não encontrado: " + Nome, out MsgResultado);
            Nome = cert.Subject;
            Dados(cert, out Titular, out CNPJ, out NroSerie, out Emissor, out InicioValidade, out FimValidade);
            return Retorno(0, "Certificado encontrado", out MsgResultado);
        }
        static X509Certificate2[] Certificados()
        {
            // Opens the CurrentUser personal (My) store read-only; nothing is added or removed.
            var loja = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            loja.Open(OpenFlags.ReadOnly);
            return loja.Certificates.Cast<X509Certificate2>().ToArray();
        }
        /// <summary>
        /// Returns the first certificate whose subject contains nome. An empty nome never matches,
        /// so it yields null rather than an arbitrary certificate.
        /// </summary>
        static X509Certificate2 Certificado(string nome) => Certificados().FirstOrDefault(c => nome != "" && c.Subject.Contains(nome));
        // e-CNPJ ICP-Brasil: CN = "RAZAO SOCIAL:CNPJ"
        static void Dados(X509Certificate2 cert, out string Titular, out string CNPJ, out string NroSerie, out string Emissor, out string InicioValidade, out string FimValidade)
        {
            // Titular is the text before the first colon of the simple name, and CNPJ is the text
            // after it. Without a colon, CNPJ stays empty.
            var cn = cert.GetNameInfo(X509NameType.SimpleName, false).Split(':');
            Titular = cn[0];
            CNPJ = cn.Length > 1 ? cn[1] : "";
            NroSerie = cert.SerialNumber;
            Emissor = cert.Issuer;
            // Validity dates come out as yyyy-MM-dd text.
            InicioValidade = cert.NotBefore.ToString("yyyy-MM-dd");
            FimValidade = cert.NotAfter.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// Builds the query string from the NFC-e key, QR code version, environment, buyer
        /// document, emission time, totals, digest value and token id. It then appends cHashQRCode,
        /// the lowercase hex SHA-1 of that query string followed by Token. url is extended in
        /// place, so the caller passes the consultation base address in it.
        /// </summary>
        public int geraUrlNFCe(string idToken, string Token, string versaoQRCode, string NFCe, ref string url, out string msgResultado)
        {
            XElement nfe;
            try { nfe = XElement.Parse(NFCe); }
            catch (Exception e) { return Retorno(5002, "XML ilegível: " + e.Message, out msgResultado); }
            var dest = nfe.Descendants(NS + "dest").FirstOrDefault();
            // cDest is omitted when CNPJ, CPF and idEstrangeiro are all empty; otherwise their
            // concatenation is sent.
            var parametros = "chNFe=" + ChaveDe(NFCe) + "&nVersao=" + versaoQRCode + "&tpAmb=" + V(nfe, "tpAmb") +
                (V(dest, "CNPJ") + V(dest, "CPF") + V(dest, "idEstrangeiro") == "" ? "" : "&cDest=" + V(dest, "CNPJ") + V(dest, "CPF") + V(dest, "idEstrangeiro")) +
                "&dhEmi=" + Hex(Encoding.UTF8.GetBytes(V(nfe, "dhEmi"))) + "&vNF=" + V(nfe, "vNF") + "&vICMS=" + V(nfe.Descendants(NS + "ICMSTot").FirstOrDefault(), "vICMS") +
                "&digVal=" + Hex(Encoding.UTF8.GetBytes(V(nfe, "DigestValue"))) + "&cIdToken=" + idToken;
            url += "?" + parametros + "&cHashQRCode=" + Hex(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(parametros + Token)));
            return Retorno(0, "URL criada", out msgResultado);
        }
        /// <summary>
        /// Writes two lowercase hex digits per byte; for example, bytes 0x0A 0xFF become "0aff".
        /// </summary>
        static string Hex(byte[] bytes) => string.Concat(bytes.Select(b => b.ToString("x2")));
        /// <summary>
        /// Encodes URL with error-correction level M and writes it as a PNG, with escala as the
        /// pixel size of each module. Any failure, including writing the file, returns 5003.
        /// </summary>
        public int geraQRCode(string URL, int escala, string nomeArquivo, out string msgResultado)
        {
            try { File.WriteAllBytes(nomeArquivo, new PngByteQRCode(new QRCodeGenerator().CreateQrCode(URL, QRCodeGenerator.ECCLevel.M)).GetGraphic(escala)); }
            catch (Exception e) { return Retorno(5003, "QR Code não gravado: " + e.Message, out msgResultado); }
            return Retorno(0, "QR Code gravado em " + nomeArquivo, out msgResultado);
        }
        /// <summary>
        /// Signing comes first because the URL needs the DigestValue, which exists only in the
        /// signed XML. infNFeSupl is added after signing and outside infNFe, so the signature over
        /// infNFe stays valid. A signing failure returns an empty string with lote and urlNFCe
        /// empty. After a successful signing, msgResultado holds geraUrlNFCe's message.
        /// </summary>
        public string AssinarNFCe(string NFe, string nomeCertificado, string idToken, string Token, string versaoQRCode, string URLConsulta, string indSinc, out int cStat,
            out string msgResultado, out string lote, out string urlNFCe)
        {
            lote = urlNFCe = "";
            var assinada = Assinar(NFe, "infNFe", nomeCertificado, out cStat, out msgResultado);
            if (cStat != 0) return "";
            urlNFCe = URLConsulta;
            geraUrlNFCe(idToken, Token, versaoQRCode, assinada, ref urlNFCe, out msgResultado);
            var nfe = XElement.Parse(assinada, LoadOptions.PreserveWhitespace);
            nfe.Element(NS + "infNFe").AddAfterSelf(new XElement(NS + "infNFeSupl", new XElement(NS + "qrCode", new XCData(urlNFCe))));
            assinada = Texto(nfe);
            // The lote takes its version from the infNFe versao attribute and gets a new
            // time-based id.
            lote = Lote((string)nfe.Element(NS + "infNFe").Attribute("versao"), IdLote(), assinada, indSinc);
            return assinada;
        }
    }
}
