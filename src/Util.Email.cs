/*
 * Sends e-mail through SMTP and moves files over FTP. EnvEmail passes everything to EnvEmail2 with
 * a fixed timeout. Both FTP methods share Ftp, which differs only in direction. A missing
 * attachment is reported as 5003, and transport errors as 5005.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;

namespace NFe_Util_2G
{
    public partial class Util
    {
        /// <summary>
        /// The timeout is fixed at 100000 ms, which is 100 seconds, since SmtpClient.Timeout counts
        /// milliseconds.
        /// </summary>
        public int EnvEmail(string emailRemetente, string nomeRemetente, string emailDestinatario, string emailBcc, string assunto, string mensagem, string arquivos,
            string smtpCliente, string smtpPorta, string smtpSSL, string smtpUsuario, string smtpSenha, string HTML, string confirmacao, out string msgResultado) =>
            EnvEmail2(emailRemetente, nomeRemetente, emailDestinatario, emailBcc, assunto, mensagem, arquivos, smtpCliente, smtpPorta, smtpSSL, smtpUsuario, smtpSenha,
                HTML, confirmacao, out msgResultado, "100000");
        public int ftpUpload(string servidorFTP, string nomeArquivoRemoto, string nomeArquivoLocal, string usuario, string senha, out string msgResultado) =>
            Ftp(true, servidorFTP, nomeArquivoRemoto, nomeArquivoLocal, usuario, senha, out msgResultado);
        public int ftpDownload(string servidorFTP, string nomeArquivoRemoto, string nomeArquivoLocal, string usuario, string senha, out string msgResultado) =>
            Ftp(false, servidorFTP, nomeArquivoRemoto, nomeArquivoLocal, usuario, senha, out msgResultado);
        // envio ou download pelo FtpWebRequest do WebClient
        int Ftp(bool envio, string servidorFTP, string nomeArquivoRemoto, string nomeArquivoLocal, string usuario, string senha, out string msgResultado)
        {
            try
            {
                var cliente = new WebClient { Credentials = new NetworkCredential(usuario, senha) };
                var endereco = (servidorFTP.Contains("://") ? "" : "ftp://") + servidorFTP.TrimEnd('/') + "/" + nomeArquivoRemoto;
                // A download reads the whole file into memory before writing it locally.
                if (envio) cliente.UploadFile(endereco, nomeArquivoLocal);
                else File.WriteAllBytes(nomeArquivoLocal, cliente.DownloadData(endereco));
            }
            catch (Exception e) { return Retorno(5005, "FTP: " + e.Message, out msgResultado); }
            return Retorno(0, "Transferência concluída", out msgResultado);
        }
        /// <summary>
        /// Attachments are a semicolon-separated list, and all of them are checked for existence
        /// before anything is built, so a missing file aborts without sending. HTML, confirmacao
        /// and smtpSSL are on only for the exact value S. The port and timeout are parsed inside
        /// the try, so non-numeric values end in 5005.
        /// </summary>
        public int EnvEmail2(string eMailRemetente, string nomeRemetente, string eMailDestinatario, string eMailBcc, string assunto, string mensagem, string arquivos,
            string smtpCliente, string smtpPorta, string smtpSSL, string smtpUsuario, string smtpSenha, string HTML, string confirmacao, out string msgResultado, string timeout)
        {
            var anexos = arquivos.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var falta = anexos.FirstOrDefault(a => !File.Exists(a));
            if (falta != null) return Retorno(5003, "Anexo não encontrado: " + falta, out msgResultado);
            try
            {
                var mail = new MailMessage { From = new MailAddress(eMailRemetente, nomeRemetente), Subject = assunto, Body = mensagem, IsBodyHtml = HTML == "S" };
                // Semicolons become commas because the address collection takes a comma-separated
                // list.
                mail.To.Add(eMailDestinatario.Replace(';', ','));
                if (eMailBcc != "") mail.Bcc.Add(eMailBcc.Replace(';', ','));
                anexos.ForEach(a => mail.Attachments.Add(new Attachment(a)));
                // Asks the recipient's mail client to send a read receipt back to the sender.
                if (confirmacao == "S") mail.Headers.Add("Disposition-Notification-To", eMailRemetente);
                var smtp = new SmtpClient(smtpCliente, int.Parse(smtpPorta)) { EnableSsl = smtpSSL == "S", Timeout = int.Parse(timeout) };
                if (smtpUsuario != "") smtp.Credentials = new NetworkCredential(smtpUsuario, smtpSenha);
                // Disposing the message also releases the attachment files.
                using (mail) smtp.Send(mail);
            }
            catch (Exception e) { return Retorno(5005, "E-mail não enviado: " + e.Message + " " + e.InnerException?.Message, out msgResultado); }
            return Retorno(0, "E-mail enviado", out msgResultado);
        }
    }
}
