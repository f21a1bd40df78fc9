/*
 * Sends mail through a local aiosmtpd server and transfers files through a local pyftpdlib server,
 * both started by Ambiente.Servidor. Each test instance gets its own random temporary folder,
 * which receives the saved mailbox and serves as the FTP root.
 */
using System.IO;
using System.Linq;
using NFe_Util_2G;
using Xunit;

public class EmailFtpTests
{
    readonly Util util = new Util();
    readonly string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

    [Fact]
    public void EmailComDoisDestinatariosHtmlEAnexo()
    {
        int porta = 8025;
        var anexo = Path.Combine(pasta, "nota.xml");
        File.WriteAllText(anexo, "<NFe/>");
        var smtp = Ambiente.Servidor("-m aiosmtpd -n -l 127.0.0.1:" + porta + " -c aiosmtpd.handlers.Mailbox " + pasta + "/mbox", porta);
        // The semicolon-separated recipients must come out as one To header. "S" asks for an HTML
        // body.
        Assert.Equal(0, util.EnvEmail("emit@teste.br", "Emitente", "a@teste.br;b@teste.br", "", "NF-e", "<b>Nota</b>", anexo, "127.0.0.1", porta.ToString(), "N", "", "", "S", "N", out _));
        // A missing attachment gives 5003.
        Assert.Equal(5003, util.EnvEmail("emit@teste.br", "", "a@teste.br", "", "", "", anexo + "x", "127.0.0.1", porta.ToString(), "N", "", "", "N", "N", out _));
        smtp.Kill();
        var mensagem = File.ReadAllText(Directory.GetFiles(pasta + "/mbox/new").Single());
        Assert.Contains("To: a@teste.br, b@teste.br", mensagem);
        Assert.Contains("text/html", mensagem);
        Assert.Contains("name=nota.xml", mensagem);
        // Runs after the SMTP server is killed, so the connection fails with 5005.
        Assert.Equal(5005, util.EnvEmail2("emit@teste.br", "", "a@teste.br", "", "", "", "", "127.0.0.1", porta.ToString(), "N", "", "", "N", "N", out _, "2000"));
    }

    [Fact]
    public void FtpEnviaETrazDeVolta()
    {
        int porta = 8021;
        var local = Path.GetTempFileName();
        File.WriteAllBytes(local, new byte[] { 1, 2, 250 });
        var ftp = Ambiente.Servidor("-m pyftpdlib -i 127.0.0.1 -p " + porta + " -w -d " + pasta, porta);
        var servidor = "ftp://127.0.0.1:" + porta;
        // After upload and download, the returned bytes are compared with the original.
        util.ftpUpload(servidor, "nota.xml", local, "anonymous", "x", out _);
        util.ftpDownload(servidor, "nota.xml", local + ".volta", "anonymous", "x", out _);
        Assert.Equal(5005, util.ftpDownload(servidor, "falta.xml", local, "anonymous", "x", out var msg));
        ftp.Kill();
        Assert.Equal(new byte[] { 1, 2, 250 }, File.ReadAllBytes(local + ".volta"));
        // 550 is the FTP reply for an unavailable file.
        Assert.Contains("550", msg);
    }
}
