/*
 * Declares a set of public Util methods that take many field values and return string, and every
 * one of them only throws Falta, whatever its arguments. No argument is read or checked, so null,
 * empty or out-of-range values all reach the same throw, and none of these methods ever returns a
 * value. The methods in Util.Eventos.cs build their XML with Campos, Grupo and Msg and call none
 * of these.
 */
using System;

namespace NFe_Util_2G
{
    public partial class Util
    {
        public string emitente(string _CNPJ, string _CPF, string _xNome, string _xFant, string _xLgr, string _nro, string _xCpl, string _xBairro, string _cMun, string _xMun,
            string _UF, string _CEP, string _cPais, string _xPais, string _fone, string _IE, string _IEST, string _IM, string _CNAE) => throw Falta;
        public string localRetirada(string _CNPJ, string _xLgr, string _nro, string _xCpl, string _xBairro, string _cMun, string _xMun, string _UF) => throw Falta;
        public string destinatario(string _CNPJ, string _CPF, string _xNome, string _xLgr, string _nro, string _xCpl, string _xBairro, string _cMun, string _xMun, string _UF,
            string _CEP, string _cPais, string _xPais, string _fone, string _IE, string _IESUF) => throw Falta;
        public string localEntrega(string _CNPJ, string _xLgr, string _nro, string _xCpl, string _xBairro, string _cMun, string _xMun, string _UF) => throw Falta;
        public string identificador(int _cUF, int _cNF, string _natOp, int _indPag, int _mod, int _serie, int _nNF, DateTime _dEmi, DateTime _dSaiEnt, int _tpNF, string _cMunFG,
            string _NFref, int _tpImp, int _tpEmis, int _cDV, int _tpAmb, int _finNFe, int _procEmi, string _verProc) => throw Falta;
        public string NFeRef(string _NFe) => throw Falta;
        public string NFRef(int _cUF, string _AAMM, string _CNPJ, int _mod, int _serie, int _nNF) => throw Falta;
        public string transportador(string _modFrete, string _transporta, string _retTransp, string _veicTransp, string _reboque, string _vol) => throw Falta;
        public string transporta(string _CNPJ, string _CPF, string _xNome, string _IE, string _xEnder, string _xMun, string _UF) => throw Falta;
        public string retTransp(double _vServ, double _vBCRet, double _pICMSRet, double _vICMSRet, int _CFOP, string _cMunFG) => throw Falta;
        public string veicTransp(string _placa, string _UF, string _RNTC) => throw Falta;
        public string reboque(string _placa, string _UF, string _RNTC) => throw Falta;
        public string vol(double _qVol, string _esp, string _marca, string _nVol, double _pesoL, double _pesoB, string _lacres) => throw Falta;
        public string arma(int _tpArma, string _nSerie, string _nCano, string _descr) => throw Falta;
        public string icms(string _orig, string _CST, int _modBC, double _pRedBC, double _vBC, double _pICMS, double _vICMS, int _modBCST, double _pMVAST, double _pRedBCST,
            double _vBCST, double _pICMSST, double _vICMSST) => throw Falta;
        public string COFINS(string _CST, double _vBC, double _pCOFINS, double _vCOFINS, double _qBCProd, double _vAliqProd) => throw Falta;
        public string COFINSST(double _vBC, double _pCOFINS, double _vCOFINS, double _qBCProd, double _vAliqProd) => throw Falta;
        public string PISST(double _vBC, double _pPIS, double _vPIS, double _qBCProd, double _vAliqProd) => throw Falta;
        public string PIS(string _CST, double _vBC, double _pPIS, double _vPIS, double _qBCProd, double _vAliqProd) => throw Falta;
        public string II(double _vBC, double _vDespAdu, double _vII, double _vIOF) => throw Falta;
        public string IPI(string _clEnq, string _CNPJProd, string _cSelo, double _qSelo, string _cEnq, string _CST, double _vBC, double _pIPI, double _vIPI, double _qUnid, double _vUnid) => throw Falta;
        public string ISSQN(double _vBC, double _vAliq, double _vISSQN, string _cMunFG, int _cListServ) => throw Falta;
        public string infAdProd(string _infAdProd) => throw Falta;
        public string infAdic(string _infAdFisco, string _infCpl, string _obsCont, string _obsFisco, String _procRef) => throw Falta;
        public string produto(string _cProd, string _cEAN, string _xProd, string _NCM, string _EXTIPI, int _genero, int _CFOP, string _uCom, double _qCom, double _vUnCom,
            double _vProd, string _cEANTrib, string _uTrib, double _qTrib, double _vUnTrib, double _vFrete, double _vSeg, double _vDesc, string _DI, string _DetEspecifico) => throw Falta;
        public string totalICMS(double _vBC, double _vICMS, double _vBCST, double _vST, double _vProd, double _vFrete, double _vSeg, double _vDesc, double _vII, double _vIPI,
            double _vPIS, double _vCOFINS, double _vOutro, double _vNF) => throw Falta;
        public string totalISS(double _vServ, double _vBC, double _vISS, double _vPIS, double _vCOFINS) => throw Falta;
        public string tributoRetido(double _vRetPIS, double _vRetCOFINS, double _vRetCSLL, double _vBCIRRF, double _vIRRF, double _vBCRetPrev, double _vRetPrev) => throw Falta;
        public string total(string _ICMSTot, string _ISSQNtot, string _retTrib) => throw Falta;
        public string detalhe(int _nItem, string _produto, string _imposto, string _infAdProd) => throw Falta;
        public string imposto(string _icms, string _ipi, string _ii, string _pis, string _pisst, string _cofins, string _cofinsst, string _issqn) => throw Falta;
        public string med(string _nLote, double _qLote, DateTime _dFab, DateTime _dVal, double _vPMC) => throw Falta;
        public string NFe(string _versao, string _Id, string _ide, string _emit, string _avulsa, string _dest, string _retirada, string _entrega, string _detalhes, string _total,
            string _transp, string _cobr, string _infAdic, string _exporta, string _compra) => throw Falta;
        public string compra(string _xNEmp, string _xPed, string _xCont) => throw Falta;
        public string exporta(string _UFEmbarq, string _xLocEmbarq) => throw Falta;
        public string procRef(String _nProc, int _indProc) => throw Falta;
        public string obsFisco(string _xCampo, string _xTexto) => throw Falta;
        public string obsCont(string _xCampo, string _xTexto) => throw Falta;
        public string cobr(string _nfat, double _vOrig, double _vDesc, double _vLiq, string _dup) => throw Falta;
        public string dup(string _nDup, DateTime _dVenc, double _vDup) => throw Falta;
        public string veicProd(int _tpOp, string _chassi, string _cCor, string _xCor, string _pot, string _CM3, string _peloL, string _pesoB, string _nSerie, string _tpComb,
            string _nMotor, string _CMKG, string _dist, string _RENAVAM, string _anoMod, string _anoFab, string _tpPint, string _tpVeic, string _espVeic, string _VIN, string _condVeic,
            string _cMod) => throw Falta;
        public string adi(int _nAdicao, int _nSeqAdic, string _cFabricante, double _vDescDI) => throw Falta;
        public string DI(string _nDI, DateTime _dDi, string _xLocDesemb, string _UFDesemb, DateTime _dDesemb, string _cExportador, string _adi) => throw Falta;
        public string comb(string _cProdANP, string _CODIF, double _qTemp, double _qBCProd, double _vAliqProd, double _vCIDE, double _vBCICMS, double _vICMS, double _vBCICMSST,
            double _vICMSST, double _vBCICMSSTDest, double _vICMSSTDest, double _vBCICMSSTCons, double _vICMSSTCons, string _UFCons) => throw Falta;
        public string avulsa(string _CNPJ, string _xOrgao, string _matr, string _xAgente, string _fone, string _UF, string _nDAR, DateTime _dEmi, double _vDAR, string _repEmi,
            DateTime _dPag) => throw Falta;
        public string lacres(string _lacre) => throw Falta;
        public string emitente2G(string _CNPJ, string _CPF, string _xNome, string _xFant, string _xLgr, string _nro, string _xCpl, string _xBairro, string _cMun, string _xMun,
            string _UF, string _CEP, string _cPais, string _xPais, string _fone, string _IE, string _IEST, string _IM, string _CNAE, string _CRT) => throw Falta;
        public string localRetirada2G(string _CNPJ, string _CPF, string _xLgr, string _nro, string _xCpl, string _xBairro, string _cMun, string _xMun, string _UF) => throw Falta;
        public string destinatario2G(string _CNPJ, string _CPF, string _xNome, string _xLgr, string _nro, string _xCpl, string _xBairro, string _cMun, string _xMun, string _UF,
            string _CEP, string _cPais, string _xPais, string _fone, string _IE, string _IESUF, string _email) => throw Falta;
        public string localEntrega2G(string _CNPJ, string _CPF, string _xLgr, string _nro, string _xCpl, string _xBairro, string _cMun, string _xMun, string _UF) => throw Falta;
        public string identificador2G(int _cUF, int _cNF, string _natOp, int _indPag, int _mod, int _serie, int _nNF, DateTime _dEmi, DateTime _dSaiEnt, string _hSaiEnt, int _tpNF,
            string _cMunFG, string _NFref, int _tpImp, int _tpEmis, int _cDV, int _tpAmb, int _finNFe, int _procEmi, string _verProc, DateTime _dhCont, string _xJust) => throw Falta;
        public string transportador2G(string _modFrete, string _transporta, string _retTransp, string _veicTransp, string _reboque, string _vagao, string _balsa, string _vol) => throw Falta;
        public string icms2G(string _orig, string _CST, int _modBC, double _pRedBC, double _vBC, double _pICMS, double _vICMS, int _modBCST, double _pMVAST, double _pRedBCST,
            double _vBCST, double _pICMSST, double _vICMSST, double _vBCSTRet, double _vICMSSRet, double _vBCSTDest, double _vICMSSTDest, int _motDesICMS, double _pBCOp, string _UFST,
            double _pCredSN, double _vCredICMSSN) => throw Falta;
        public string ISSQN2G(double _vBC, double _vAliq, double _vISSQN, string _cMunFG, int _cListServ, string _cSitTrib) => throw Falta;
        public string infAdic2G(string _infAdFisco, string _infCpl, string _obsCont, string _obsFisco, String _procRef) => throw Falta;
        public string produto2G(string _cProd, string _cEAN, string _xProd, string _NCM, string _EXTIPI, int _CFOP, string _uCom, string _qCom, string _vUnCom, double _vProd,
            string _cEANTrib, string _uTrib, string _qTrib, string _vUnTrib, double _vFrete, double _vSeg, double _vDesc, double _vOutro, int _indTot, string _DI,
            string _DetEspecifico, string _xPed, int _nItemPed) => throw Falta;
        public string veicProd2G(int _tpOp, string _chassi, string _cCor, string _xCor, string _pot, string _cilin, string _peloL, string _pesoB, string _nSerie, string _tpComb,
            string _nMotor, string _CMT, string _dist, string _anoMod, string _anoFab, string _tpPint, string _tpVeic, string _espVeic, string _VIN, string _condVeic, string _cMod,
            string _cCorDENATRAN, string _lota, string _tpRest) => throw Falta;
        public string comb2G(string _cProdANP, string _CODIF, double _qTemp, string _UFCons, double _qBCProd, double _vAliqProd, double _vCIDE) => throw Falta;
        public string NFRefP(int _cUF, string _AAMM, string _CNPJ, string _CPF, string _IE, int _mod, int _serie, int _nNF) => throw Falta;
        public string CTeRef(string _CTe) => throw Falta;
        public string ECFRef(string _mod, int _nECF, int _nCOO) => throw Falta;
        public string forDia(int _dia, string _qtde) => throw Falta;
        public string deduc(string _xDed, double _vDed) => throw Falta;
        public string cana(string _safra, string _ref, string _forDias, string _qTotMes, string _qTotAnt, string _qTotGer, string _deducs, double _vFor, double _vTotDed, double _vLiqFor) => throw Falta;
        public string NFe2G(string _versao, string _Id, string _ide, string _emit, string _avulsa, string _dest, string _retirada, string _entrega, string _detalhes, string _total,
            string _transp, string _cobr, string _infAdic, string _exporta, string _compra, string _cana) => throw Falta;
        public string imposto2G(string _icms, string _ipi, string _ii, string _pis, string _pisst, string _cofins, string _cofinsst, string _issqn) => throw Falta;
        public string produto2GItem(string _cProd, string _cEAN, string _xProd, string _NCM, string _EXTIPI, int _CFOP, string _uCom, string _qCom, string _vUnCom, double _vProd,
            string _cEANTrib, string _uTrib, string _qTrib, string _vUnTrib, double _vFrete, double _vSeg, double _vDesc, double _vOutro, int _indTot, string _DI,
            string _DetEspecifico, string _xPed, string _nItemPed) => throw Falta;
        public string imposto2GNovo(double _vTotTrib, string _icms, string _ipi, string _ii, string _pis, string _pisst, string _cofins, string _cofinsst, string _issqn) => throw Falta;
        public string totalICMSNovo(double vBC, double vICMS, double vBCST, double vST, double vProd, double vFrete, double vSeg, double vDesc, double vII, double vIPI, double vPIS,
            double vCOFINS, double vOutro, double vNF, double vTotTrib) => throw Falta;
        public string produto2GFCI(string _cProd, string _cEAN, string _xProd, string _NCM, string _EXTIPI, int _CFOP, string _uCom, string _qCom, string _vUnCom, double _vProd,
            string _cEANTrib, string _uTrib, string _qTrib, string _vUnTrib, double _vFrete, double _vSeg, double _vDesc, double _vOutro, int _indTot, string _DI,
            string _DetEspecifico, string _xPed, string _nItemPed, String _nFCI) => throw Falta;
        public string identificador300(int cUF, int cNF, string natOp, int indPag, int mod, int serie, int nNF, string dhEmi, string dhSaiEnt, int tpNF, int idDest, string cMunFG,
            string NFref_Opc, int tpImp, int tpEmis, int cDV, int tpAmb, int finNFe, int indFinal, int indPres, int procEmi, string verProc, string dhCont_Opc, string xJust_Opc) => throw Falta;
        public string destinatario300(string CNPJ, string CPF, string idEstrangeiro, string xNome, string xLgr, string nro, string xCpl, string xBairro, string cMun, string xMun,
            string UF, string CEP, string cPais, string xPais, string fone, string IE, string IESUF, string eMail) => throw Falta;
        public string pagamento(string tPag, double vPag, string CNPJ_Opc, string tBand_Opc, string cAut_Opc) => throw Falta;
        public string NFe300(string versao, string Id, string ide, string emit, string avulsa_Opc, string dest, string retirada_Opc, string entrega_Opc, string detalhes, string total,
            string transp, string cobr_Opc, string pag_Opc, string infAdic_Opc, string exporta_Opc, string compra_Opc, string cana_Opc) => throw Falta;
        public string destinatario310(string CNPJ, string CPF, string idEstrangeiro, string xNome, string xLgr, string nro, string xCpl_Opc, string xBairro, string cMun, string xMun,
            string UF, string CEP_Opc, string cPais_Opc, string xPais_Opc, string fone_Opc, string indIEDest, string IE_Opc, string IESUF_Opc, string IM_Opc, string eMail_Opc) => throw Falta;
        public string NFe310(string versao, string Id, string ide, string emit, string avulsa_Opc, string dest_Opc, string retirada_Opc, string entrega_Opc, string detalhes,
            string total, string transp, string cobr_Opc, string pag_Opc, string infAdic_Opc, string exporta_Opc, string compra_Opc, string cana_Opc, string autXML_Opc) => throw Falta;
        public string produto310(string cProd, string cEAN, string xProd, string NCM, string NVE_Opc, string EXTIPI_Opc, int CFOP, string uCom, string qCom, string vUnCom,
            double vProd, string cEANTrib, string uTrib, string qTrib, string vUnTrib, double vFrete, double vSeg, double vDesc, double vOutro, int indTot, string DI_Opc,
            string detExport_Opc, string DetEspecifico_Opc, string xPed_Opc, string nItemPed_Opc, string nFCI_Opc) => throw Falta;
        public string adi310(int nAdicao, int nSeqAdic, string cFabricante, double vDescDI_Opc, string nDraw_Opc) => throw Falta;
        public string DI310(string nDI, string dDi, string xLocDesemb, string UFDesemb, string dDesemb, int tpViaTransp, double vAFRMM_Opc, int tpIntermedio, string CNPJ_Opc,
            string UFTerceiro_Opc, string cExportador, string adi) => throw Falta;
        public string detExport(string nDraw_Opc, string nRE, string chNFe, string qExport) => throw Falta;
        public string nRECOPI(string nRECOPI) => throw Falta;
        public string icms310(string orig, string CST, int modBC, double pRedBC, double vBC, double pICMS, double vICMS, int modBCST, double pMVAST, double pRedBCST, double vBCST,
            double pICMSST, double vICMSST, double vBCSTRet, double vICMSSTRet, double vBCICMSSTDest, double vICMSSTDest, int motDesICMS, double pBCOp, string UFST, double pCredSN,
            double vCredICMSSN, double vICMSDeson, double vICMSOp, double pDif, double vICMSDif) => throw Falta;
        public string totalICMS310(double vBC, double vICMS, double vBCST, double vST, double vProd, double vFrete, double vSeg, double vDesc, double vII, double vIPI, double vPIS,
            double vCOFINS, double vOutro, double vNF, double vTotTrib, double vICMSDeson) => throw Falta;
        public string detalhe310(int nItem, string produto, string imposto, string infAdProd_Opc, double pDevol_Opc, double vIPIDevol_Opc) => throw Falta;
        public string ISSQN310(double vBC, double vAliq, double vISSQN, string cMunFG, string cListServ, double vDeducao_Opc, double vOutro_Opc, double vDescIncond_Opc,
            double vDescCond_Opc, double vISSRet_Opc, string indISS, string cServico_Opc, string cMun_Opc, string cPais_Opc, string nProcesso_Opc, string indIncentivo) => throw Falta;
        public string totalISS310(double vServ_Opc, double vBC_Opc, double vISS_Opc, double vPIS_Opc, double vCOFINS_Opc, string dCompet, double vDeducao_Opc, double vOutro_Opc,
            double vDescIncond_Opc, double vDescCond_Opc, double vISSRet_Opc, string cRegTrib_Opc) => throw Falta;
        public string exporta310(string UFSaidaPais, string xLocEmbarq, string xLocDespacho_Opc) => throw Falta;
        public string comb310(string cProdANP, double pMixGN_Opc, string CODIF_Opc, double qTemp_Opc, string UFCons, double qBCProd_Opc, double vAliqProd_Opc, double vCIDE_Opc) => throw Falta;
        public string imposto310(double vTotTrib, string Grupo_Icms, string Grupo_Ipi, string Grupo_Ii, string Grupo_Pis, string Grupo_Pisst, string Grupo_Cofins,
            string Grupo_Cofinsst, string Grupo_Issqn) => throw Falta;
        public string autXML(string CNPJ, string CPF) => throw Falta;
        public string NVE(string NVE) => throw Falta;
        public string encerrante(string nBico, string nBomba_Opc, string nTanque, string vEncIni, string vEncFin) => throw Falta;
        public string combNT2015002(string cProdANP, double pMixGN_Opc, string CODIF_Opc, double qTemp_Opc, string UFCons, double qBCProd_Opc, double vAliqProd_Opc, double vCIDE_Opc,
            string encerrante_Opc) => throw Falta;
        public string pagamentoNT2015002(string tPag, double vPag, string CNPJ_Opc, string tBand_Opc, string cAut_Opc, string tpIntegra_Opc) => throw Falta;
        public string produtoNT2015003(string cProd, string cEAN, string xProd, string NCM, string NVE_Opc, string CEST_Opc, string EXTIPI_Opc, int CFOP, string uCom, string qCom,
            string vUnCom, double vProd, string cEANTrib, string uTrib, string qTrib, string vUnTrib, double vFrete, double vSeg, double vDesc, double vOutro, int indTot,
            string DI_Opc, string detExport_Opc, string DetEspecifico_Opc, string xPed_Opc, string nItemPed_Opc, string nFCI_Opc) => throw Falta;
        public string ICMSUFDest(double vBCUFDest, double pFCPUFDest, double pICMSUFDest, double pICMSInter, double pICMSInterPart, double vFCPUFDest, double vICMSUFDest,
            double vICMSUFRemet) => throw Falta;
        public string totalICMSNT2015003(double vBC, double vICMS, double vBCST, double vST, double vProd, double vFrete, double vSeg, double vDesc, double vII, double vIPI,
            double vPIS, double vCOFINS, double vOutro, double vNF, double vTotTrib, double vICMSDeson, double vICMSUFDest_Opc, double vICMSUFRemet_Opc, double vFCPUFDest_Opc) => throw Falta;
        public string impostoNT2015003(double vTotTrib, string Grupo_Icms, string Grupo_Ipi, string Grupo_Ii, string Grupo_Pis, string Grupo_Pisst, string Grupo_Cofins,
            string Grupo_Cofinsst, string Grupo_Issqn, string Grupo_ICMSUFDest) => throw Falta;
    }
}
