using System;

namespace NFe_Util_2G
{
    public partial class Util
    {
        public int EnvEmail(string emailRemetente, string nomeRemetente, string emailDestinatario, string emailBcc, string assunto, string mensagem,
            string arquivos, string smtpCliente, string smtpPorta, string smtpSSL, string smtpUsuario, string smtpSenha, string HTML,
            string confirmacao, out string msgResultado) => throw new NotImplementedException();
        public int ftpUpload(string servidorFTP, string nomeArquivoRemoto, string nomeArquivoLocal, string usuario, string senha,
            out string msgResultado) => throw new NotImplementedException();
        public int ftpDownload(string servidorFTP, string nomeArquivoRemoto, string nomeArquivoLocal, string usuario, string senha,
            out string msgResultado) => throw new NotImplementedException();
        public int EnvEmail2(string eMailRemetente, string nomeRemetente, string eMailDestinatario, string eMailBcc, string assunto, string mensagem,
            string arquivos, string smtpCliente, string smtpPorta, string smtpSSL, string smtpUsuario, string smtpSenha, string HTML,
            string confirmacao, out string msgResultado, string timeout) => throw new NotImplementedException();
    }
}
