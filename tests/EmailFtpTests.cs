using System.IO;
using System.Linq;
using NFe_Util_2G;
using Xunit;

public class EmailFtpTests
{
    readonly Util util = new Util();

    [Fact]
    public void EmailComDoisDestinatariosHtmlEAnexo()
    {
        var caixa = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        var anexo = Path.Combine(caixa, "nota.xml");
        File.WriteAllText(anexo, "<NFe/>");
        int porta = Ambiente.Porta();
        var smtp = Ambiente.Servidor("-m aiosmtpd -n -l 127.0.0.1:" + porta + " -c aiosmtpd.handlers.Mailbox " + caixa + "/mbox", porta);
        try
        {
            Assert.Equal(0, util.EnvEmail("emit@teste.br", "Emitente", "a@teste.br;b@teste.br", "", "NF-e", "<b>Nota</b>", anexo, "127.0.0.1", porta.ToString(), "N", "", "", "S", "N", out var msg));
            var mensagem = File.ReadAllText(Directory.GetFiles(caixa + "/mbox/new").Single());
            Assert.Contains("To: a@teste.br, b@teste.br", mensagem);
            Assert.Contains("text/html", mensagem);
            Assert.Contains("name=nota.xml", mensagem);
            Assert.Equal(5003, util.EnvEmail("emit@teste.br", "", "a@teste.br", "", "", "", anexo + "x", "127.0.0.1", porta.ToString(), "N", "", "", "N", "N", out msg));
        }
        finally { smtp.Kill(); }
        Assert.Equal(5005, util.EnvEmail2("emit@teste.br", "", "a@teste.br", "", "", "", "", "127.0.0.1", porta.ToString(), "N", "", "", "N", "N", out _, "2000"));
    }

    [Fact]
    public void FtpEnviaETrazDeVolta()
    {
        var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        var local = Path.GetTempFileName();
        File.WriteAllBytes(local, new byte[] { 1, 2, 3, 250 });
        int porta = Ambiente.Porta();
        var ftp = Ambiente.Servidor("-m pyftpdlib -i 127.0.0.1 -p " + porta + " -w -d " + pasta, porta);
        try
        {
            var servidor = "ftp://127.0.0.1:" + porta;
            Assert.Equal(0, util.ftpUpload(servidor, "nota.xml", local, "anonymous", "x", out _));
            Assert.Equal(new byte[] { 1, 2, 3, 250 }, File.ReadAllBytes(Path.Combine(pasta, "nota.xml")));
            Assert.Equal(0, util.ftpDownload(servidor, "nota.xml", local + ".volta", "anonymous", "x", out _));
            Assert.Equal(new byte[] { 1, 2, 3, 250 }, File.ReadAllBytes(local + ".volta"));
            Assert.Equal(5005, util.ftpDownload(servidor, "falta.xml", local + ".falta", "anonymous", "x", out var msg));
            Assert.Contains("550", msg);
        }
        finally { ftp.Kill(); }
    }
}
