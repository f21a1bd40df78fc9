#!/usr/bin/env python3
# Stand-in dos web services da SEFAZ, para os testes e o exemplo (não é a SEFAZ): servidor HTTP em 127.0.0.1 (porta: 1º argumento)
# que responde a cada pedido SOAP 1.2 pelo elemento raiz da mensagem, a partir dela e do que guardou em memória (ver o README).
import base64, gzip, itertools, re, sys, threading
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.etree import ElementTree as ET

NS = 'http://www.portalfiscal.inf.br/nfe'
notas = {}     # chave -> {'cStat', 'prot', 'eventos'}
recibos = {}   # nRec -> protNFe autorizados no lote
numeros = itertools.count(1)


def agora():
    return datetime.now().astimezone().isoformat(timespec='seconds')


def v(e, tag):
    x = e.find('.//{%s}%s' % (NS, tag))
    return '' if x is None else x.text or ''


def ret(raiz, dados, cStat, xMotivo, resto=''):
    return (f'<{raiz} xmlns="{NS}" versao="{dados.get("versao")}"><tpAmb>{v(dados, "tpAmb") or 2}</tpAmb><verAplic>STAND-IN</verAplic>'
            f'<cStat>{cStat}</cStat><xMotivo>{xMotivo}</xMotivo>{resto}</{raiz}>')


def numero():
    return '%015d' % next(numeros)


def autoriza(nfe, versao):
    inf = nfe.find('{%s}infNFe' % NS)
    chave, n = inf.get('Id')[3:], numero()
    digest = nfe.find('.//{http://www.w3.org/2000/09/xmldsig#}DigestValue').text
    prot = (f'<protNFe versao="{versao}"><infProt Id="ID{n}"><tpAmb>{v(inf, "tpAmb")}</tpAmb><verAplic>STAND-IN</verAplic><chNFe>{chave}</chNFe>'
            f'<dhRecbto>{agora()}</dhRecbto><nProt>{n}</nProt><digVal>{digest}</digVal><cStat>100</cStat><xMotivo>Autorizado o uso da NF-e</xMotivo></infProt></protNFe>')
    notas[chave] = {'cStat': 100, 'prot': prot, 'eventos': []}
    return prot


def enviNFe(d, texto):
    nfes = d.findall('{%s}NFe' % NS)
    if any(n.find('{http://www.w3.org/2000/09/xmldsig#}Signature') is None for n in nfes):
        return ret('retEnviNFe', d, 225, 'Rejeição: Falha no Schema XML do lote de NFe (NF-e sem assinatura)')
    prots = ''.join(autoriza(n, d.get('versao')) for n in nfes)
    if v(d, 'indSinc') == '1':
        return ret('retEnviNFe', d, 104, 'Lote processado', f'<dhRecbto>{agora()}</dhRecbto>{prots}')
    nRec = numero()
    recibos[nRec] = prots
    return ret('retEnviNFe', d, 103, 'Lote recebido com sucesso', f'<dhRecbto>{agora()}</dhRecbto><infRec><nRec>{nRec}</nRec><tMed>1</tMed></infRec>')


def consReciNFe(d, texto):
    nRec = v(d, 'nRec')
    if nRec not in recibos:
        return ret('retConsReciNFe', d, 106, 'Lote não localizado', f'<nRec>{nRec}</nRec>')
    return ret('retConsReciNFe', d, 104, 'Lote processado', f'<nRec>{nRec}</nRec>{recibos[nRec]}')


def consSitNFe(d, texto):
    nota = notas.get(v(d, 'chNFe'))
    if not nota:
        return ret('retConsSitNFe', d, 217, 'Rejeição: NF-e não consta na base de dados da SEFAZ')
    motivo = 'Autorizado o uso da NF-e' if nota['cStat'] == 100 else 'Cancelamento de NF-e homologado'
    return ret('retConsSitNFe', d, nota['cStat'], motivo, f'<chNFe>{v(d, "chNFe")}</chNFe>' + nota['prot'] + ''.join(nota['eventos']))


def cancNFe(d, texto):
    chave = v(d, 'chNFe')
    if notas.get(chave, {}).get('cStat') != 100:
        return ret('retCancNFe', d, 217, 'Rejeição: NF-e não consta na base de dados da SEFAZ')
    notas[chave]['cStat'] = 101
    resposta = ret('retCancNFe', d, 101, 'Cancelamento de NF-e homologado', f'<chNFe>{chave}</chNFe><dhRecbto>{agora()}</dhRecbto><nProt>{numero()}</nProt>')
    notas[chave]['eventos'].append(resposta)
    return resposta


def inutNFe(d, texto):
    return ret('retInutNFe', d, 102, 'Inutilização de número homologado', f'<dhRecbto>{agora()}</dhRecbto><nProt>{numero()}</nProt>')


def envEvento(d, texto):
    rets = ''
    for evento, xml in zip(d.findall('{%s}evento' % NS), re.findall(r'<evento\b.*?</evento>', texto, re.S)):
        chave, tp, nota = v(evento, 'chNFe'), v(evento, 'tpEvento'), notas.get(v(evento, 'chNFe'))
        cStat, motivo = (136, 'Evento registrado, mas não vinculado a NF-e') if tp == '110140' else \
            (135, 'Evento registrado e vinculado a NF-e') if nota else (494, 'Rejeição: Chave de Acesso inexistente')
        nProt = f'<dhRegEvento>{agora()}</dhRegEvento><nProt>{numero()}</nProt>' if cStat != 494 else ''
        r = (f'<retEvento versao="1.00"><infEvento><tpAmb>{v(evento, "tpAmb")}</tpAmb><verAplic>STAND-IN</verAplic><cOrgao>{v(evento, "cOrgao")}</cOrgao>'
             f'<cStat>{cStat}</cStat><xMotivo>{motivo}</xMotivo><chNFe>{chave}</chNFe><tpEvento>{tp}</tpEvento><nSeqEvento>{v(evento, "nSeqEvento")}</nSeqEvento>{nProt}</infEvento></retEvento>')
        if cStat == 135:
            nota['eventos'].append(f'<procEventoNFe versao="1.00">{xml}{r}</procEventoNFe>')
            nota['cStat'] = 101 if tp == '110111' else nota['cStat']
        rets += r
    return ret('retEnvEvento', d, 128, 'Lote de Evento Processado', f'<idLote>{v(d, "idLote")}</idLote>{rets}')


def consStatServ(d, texto):
    return ret('retConsStatServ', d, 107, 'Serviço em Operação', f'<cUF>{v(d, "cUF")}</cUF><dhRecbto>{agora()}</dhRecbto><tMed>1</tMed>')


class Sefaz(BaseHTTPRequestHandler):
    def log_message(self, *args):
        pass

    def do_POST(self):
        corpo = self.rfile.read(int(self.headers['Content-Length'])).decode('utf-8')
        zipado = re.search(r'<nfeDadosMsgZip[^>]*>(.*?)</nfeDadosMsgZip>', corpo, re.S)
        texto = gzip.decompress(base64.b64decode(zipado.group(1))).decode('utf-8') if zipado else \
            re.search(r'<nfeDadosMsg[^>]*>(.*)</nfeDadosMsg>', corpo, re.S).group(1)
        dados = ET.fromstring(texto)
        servico = self.path.rstrip('/').split('/')[-1]
        resposta = globals()[dados.tag.split('}')[-1]](dados, texto)
        envelope = (f'<?xml version="1.0" encoding="utf-8"?><soap12:Envelope xmlns:soap12="http://www.w3.org/2003/05/soap-envelope"><soap12:Body>'
                    f'<nfeResultMsg xmlns="http://www.portalfiscal.inf.br/nfe/wsdl/{servico}">{resposta}</nfeResultMsg></soap12:Body></soap12:Envelope>').encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'application/soap+xml; charset=utf-8')
        self.send_header('Content-Length', str(len(envelope)))
        self.end_headers()
        self.wfile.write(envelope)


if __name__ == '__main__':
    servidor = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Sefaz)
    threading.Thread(target=servidor.serve_forever, daemon=True).start()
    sys.stdin.read()  # termina quando a sua entrada se fecha: ao fim de quem o iniciou
