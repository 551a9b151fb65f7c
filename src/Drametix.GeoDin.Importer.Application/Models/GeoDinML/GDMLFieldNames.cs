/*
 * Holds a flat catalog of string constants, one for each field name that may occur in a
 * geotechnical exchange document, so that parsing and mapping code can refer to a field through a
 * compile-time symbol instead of repeating the literal. Every constant's value is exactly its own
 * identifier, so a symbol and the tag it matches can be compared by eye, and a text search for
 * either one finds both. The class has no state and no methods. Nothing here reads, validates or
 * converts data, so any rule about how a field is interpreted lies outside this class.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML;

/// <summary>
/// The class is static, so it cannot be instantiated and its members are reached as
/// GDMLFieldNames.X. Every member is const, which means each value is copied into the calling code
/// at compile time. Editing a value here therefore only takes effect in another assembly after that
/// assembly is rebuilt. Being const also lets these names serve as switch case labels or attribute
/// arguments, where a static readonly field could not.
/// </summary>
public static class GDMLFieldNames
{
    /// <summary>
    /// The PRJ_-prefixed names come first, ahead of the alphabetical run. PRJ_ID is not among them:
    /// it sits with the other P names further down, so search both places when looking for one of
    /// these fields.
    /// </summary>
    public const string PRJ_NAME = "PRJ_NAME";
    public const string PRJ_ALIAS = "PRJ_ALIAS";
    public const string PRJ_TYPE = "PRJ_TYPE";
    public const string PRJ_OPT = "PRJ_OPT";
    public const string PRJ_USER = "PRJ_USER";
    public const string PRJ_DATE = "PRJ_DATE";
    public const string PRJ_PATH = "PRJ_PATH";
    public const string PRJ_TITLE = "PRJ_TITLE";
    /// <summary>
    /// SMPID also stands outside the alphabetical order. The other SMP-prefixed names, such as
    /// SMPCODE, SMPDATE and SMPLENGTH, are in the S section.
    /// </summary>
    public const string SMPID = "SMPID";
    /// <summary>
    /// From here to the end, the names are sorted with an underscore ranked before digits and
    /// digits before letters. For example, D_GMAX precedes D10, CU_TP precedes CU2, and E50X
    /// precedes EASTING. Placing a new name at its sorted position makes an existing duplicate easy
    /// to spot. All values are uppercase, and ordinary string equality is case-sensitive, so a tag
    /// spelled in another case matches none of them unless the comparing code ignores case.
    /// </summary>
    public const string A = "A";
    public const string ACC = "ACC";
    public const string ACL = "ACL";
    public const string ACONE = "ACONE";
    public const string ADAPTOR = "ADAPTOR";
    public const string AGS_PARID = "AGS_PARID";
    public const string AGS_SAMPID = "AGS_SAMPID";
    public const string AK = "AK";
    public const string AL_TEST = "AL_TEST";
    public const string ALPHA = "ALPHA";
    public const string ALPHAEDRES = "ALPHAEDRES";
    public const string ALPHAEND = "ALPHAEND";
    public const string ALPHASTART = "ALPHASTART";
    public const string ALPHASTRES = "ALPHASTRES";
    public const string ALUGEON = "ALUGEON";
    public const string APERTURE = "APERTURE";
    public const string APPRVDBY = "APPRVDBY";
    public const string APPRVDDATE = "APPRVDDATE";
    public const string APV = "APV";
    public const string AQUIFNR = "AQUIFNR";
    public const string ARCHIVENO = "ARCHIVENO";
    public const string ARHO_DRY = "ARHO_DRY";
    public const string ARHO_SAT = "ARHO_SAT";
    public const string ASLEEVE = "ASLEEVE";
    public const string AUTHOR = "AUTHOR";
    public const string AUTHORDATE = "AUTHORDATE";
    public const string AWAM = "AWAM";
    public const string AWAV = "AWAV";
    public const string AXSTRAIN = "AXSTRAIN";
    /// <summary>
    /// Many names end in _TEST, such as BE_TEST, CAD_TEST and CC_TEST. Each one is a separate key,
    /// and nothing in this class groups them, so code that needs all of them must name each
    /// constant.
    /// </summary>
    public const string BE_TEST = "BE_TEST";
    public const string BHDEPTH = "BHDEPTH";
    public const string BKFLDATE = "BKFLDATE";
    public const string BKFLFROM = "BKFLFROM";
    public const string BKFLTO = "BKFLTO";
    public const string BLBEG = "BLBEG";
    public const string BLEND = "BLEND";
    /// <summary>
    /// BLOWCOUNT, its numbered forms BLOWCOUNT1 to BLOWCOUNT3, BLOWMAIN, BLOWS1 to BLOWS6 and
    /// BLOWSEAT are all distinct strings. A numbered series stops at the last number declared here,
    /// so a tag such as BLOWS7 has no constant and would need one added.
    /// </summary>
    public const string BLOWCOUNT = "BLOWCOUNT";
    public const string BLOWCOUNT1 = "BLOWCOUNT1";
    public const string BLOWCOUNT2 = "BLOWCOUNT2";
    public const string BLOWCOUNT3 = "BLOWCOUNT3";
    public const string BLOWMAIN = "BLOWMAIN";
    public const string BLOWS1 = "BLOWS1";
    public const string BLOWS2 = "BLOWS2";
    public const string BLOWS3 = "BLOWS3";
    public const string BLOWS4 = "BLOWS4";
    public const string BLOWS5 = "BLOWS5";
    public const string BLOWS6 = "BLOWS6";
    public const string BLOWSEAT = "BLOWSEAT";
    public const string BLWIDE = "BLWIDE";
    public const string BORANGLE = "BORANGLE";
    public const string BORDIAMETR = "BORDIAMETR";
    public const string BORDIP = "BORDIP";
    public const string BOREMETH = "BOREMETH";
    public const string BOREQP = "BOREQP";
    public const string BOX_ID = "BOX_ID";
    public const string BP1 = "BP1";
    public const string BP2 = "BP2";
    public const string BP3 = "BP3";
    public const string BQ = "BQ";
    public const string C_C = "C_C";
    public const string C_U = "C_U";
    public const string CAD_TEST = "CAD_TEST";
    public const string CAI = "CAI";
    public const string CALIBCALC = "CALIBCALC";
    public const string CALIBDATE = "CALIBDATE";
    public const string CALIBFACT = "CALIBFACT";
    public const string CALIBOFFS = "CALIBOFFS";
    public const string CARB_1 = "CARB_1";
    public const string CARB_2 = "CARB_2";
    public const string CARBCONT = "CARBCONT";
    public const string CASBOT = "CASBOT";
    public const string CASDEPTH = "CASDEPTH";
    public const string CASDIAMETR = "CASDIAMETR";
    /// <summary>
    /// CASBOT, CASDEPTH, CASDIAMETR, CASING and CASINGGL are individual keys that share a prefix.
    /// This class defines no relationship between them beyond their sorted position.
    /// </summary>
    public const string CASING = "CASING";
    public const string CASINGGL = "CASINGGL";
    public const string CAU_TEST = "CAU_TEST";
    public const string CC = "CC";
    public const string CC_CS = "CC_CS";
    public const string CC_INT = "CC_INT";
    public const string CC_LT_PC = "CC_LT_PC";
    public const string CC_TEST = "CC_TEST";
    public const string CF = "CF";
    public const string CFMETH = "CFMETH";
    public const string CHECKDATE = "CHECKDATE";
    public const string CHECKEDBY = "CHECKEDBY";
    public const string CID_TEST = "CID_TEST";
    public const string CITY = "CITY";
    public const string CIU_TEST = "CIU_TEST";
    public const string CLAY = "CLAY";
    public const string CLIENT = "CLIENT";
    public const string CLMIN_ACID = "CLMIN_ACID";
    public const string CLMIN_WTR = "CLMIN_WTR";
    public const string CLOCNAME = "CLOCNAME";
    public const string COBBLES = "COBBLES";
    /// <summary>
    /// COH and COHESION are different strings, as are several other near pairs below, such as
    /// REMARK and REMARKS, OCR and OCR_, and ZDATUM and Z_DATUM. Under ordinary string equality, a
    /// lookup by one never returns a value stored under the other, so use the constant whose value
    /// matches the tag being read.
    /// </summary>
    public const string COH = "COH";
    public const string COHESION = "COHESION";
    public const string COMMENTS = "COMMENTS";
    public const string CONDITION = "CONDITION";
    public const string CONE = "CONE";
    public const string CONENMB = "CONENMB";
    public const string CONS_NR = "CONS_NR";
    public const string CORDEVSTRE = "CORDEVSTRE";
    public const string CORDIAMETR = "CORDIAMETR";
    public const string CORRHARD = "CORRHARD";
    public const string COUNTRY = "COUNTRY";
    public const string CP = "CP";
    public const string CP1 = "CP1";
    public const string CP2 = "CP2";
    public const string CP3 = "CP3";
    public const string CPTARATIO = "CPTARATIO";
    public const string CPTFNAME = "CPTFNAME";
    public const string CPTLOC = "CPTLOC";
    public const string CPTPATH = "CPTPATH";
    public const string CPTPROCESS = "CPTPROCESS";
    public const string CR = "CR";
    public const string CRC = "CRC";
    public const string CRS_TEST = "CRS_TEST";
    public const string CS = "CS";
    public const string CS_2 = "CS_2";
    public const string CS_3 = "CS_3";
    public const string CS_CC = "CS_CC";
    public const string CSS_TYPE = "CSS_TYPE";
    public const string CT_TYPE = "CT_TYPE";
    public const string CU = "CU";
    public const string CU_I0 = "CU_I0";
    public const string CU_I0_R0 = "CU_I0_R0";
    public const string CU_P0 = "CU_P0";
    public const string CU_P0_NC = "CU_P0_NC";
    public const string CU_PK_POS = "CU_PK_POS";
    public const string CU_QPM = "CU_QPM";
    public const string CU_QPM_P0 = "CU_QPM_P0";
    public const string CU_R0 = "CU_R0";
    public const string CU_REF_CYC = "CU_REF_CYC";
    public const string CU_RES = "CU_RES";
    public const string CU_RGN_T = "CU_RGN_T";
    public const string CU_T = "CU_T";
    public const string CU_TP = "CU_TP";
    public const string CU2 = "CU2";
    public const string CUR = "CUR";
    public const string CUR_HM = "CUR_HM";
    public const string CV = "CV";
    public const string CV_R = "CV_R";
    public const string D = "D";
    public const string D_GAMMAX = "D_GAMMAX";
    public const string D_GMAX = "D_GMAX";
    public const string D10 = "D10";
    public const string D30 = "D30";
    public const string D50 = "D50";
    public const string D60 = "D60";
    public const string D90 = "D90";
    public const string DA = "DA";
    public const string DE_E0_SC = "DE_E0_SC";
    public const string DE_E0_SV0 = "DE_E0_SV0";
    public const string DELTA_PEAK = "DELTA_PEAK";
    public const string DELTA_RES = "DELTA_RES";
    public const string DELTAV_PSH = "DELTAV_PSH";
    public const string DEPTH = "DEPTH";
    public const string DEPTHFROM = "DEPTHFROM";
    public const string DEPTHTO = "DEPTHTO";
    public const string DEPTHWAT = "DEPTHWAT";
    /// <summary>
    /// DESCR and DESCRIPT are separate keys with no shared handling in this class.
    /// </summary>
    public const string DESCR = "DESCR";
    public const string DESCRIPT = "DESCRIPT";
    public const string DEVSTRESS = "DEVSTRESS";
    public const string DIP = "DIP";
    public const string DIS = "DIS";
    public const string DM = "DM";
    public const string DMAX = "DMAX";
    public const string DRFLUQUAN = "DRFLUQUAN";
    /// <summary>
    /// DRILFLUID differs by one letter from DRILLFLUID, six lines below. Both are kept as distinct
    /// values, and neither is an alias of the other here.
    /// </summary>
    public const string DRILFLUID = "DRILFLUID";
    public const string DRILLCOMP = "DRILLCOMP";
    public const string DRILLDATE = "DRILLDATE";
    public const string DRILLDATEF = "DRILLDATEF";
    public const string DRILLDATET = "DRILLDATET";
    public const string DRILLER = "DRILLER";
    public const string DRILLFLUID = "DRILLFLUID";
    public const string DRILLRATE = "DRILLRATE";
    public const string DRILLSTAN = "DRILLSTAN";
    public const string DRILLTIME = "DRILLTIME";
    public const string DRLLMETH = "DRLLMETH";
    public const string DRLLTOOL = "DRLLTOOL";
    public const string DRTOOLDIA = "DRTOOLDIA";
    public const string DSS_TEST = "DSS_TEST";
    public const string DSS_TYPE = "DSS_TYPE";
    public const string E = "E";
    public const string E_PV = "E_PV";
    public const string E_SC = "E_SC";
    public const string E_SV0 = "E_SV0";
    public const string E_SV0_100 = "E_SV0_100";
    public const string E_SV0_1000 = "E_SV0_1000";
    public const string E_SV0_WC = "E_SV0_WC";
    public const string E_WL = "E_WL";
    public const string E50X = "E50X";
    public const string E50X_SH = "E50X_SH";
    public const string EASTING = "EASTING";
    public const string EASTWEST = "EASTWEST";
    public const string EC = "EC";
    public const string EDENSITY = "EDENSITY";
    public const string ELBEG = "ELBEG";
    public const string ELCODE = "ELCODE";
    public const string ELEND = "ELEND";
    public const string ELEVATION = "ELEVATION";
    public const string ELEXTDIA = "ELEXTDIA";
    public const string ELMAT = "ELMAT";
    public const string ELTHICKN = "ELTHICKN";
    public const string ELTYP = "ELTYP";
    public const string ELWIDE = "ELWIDE";
    public const string ELWIDEOUT = "ELWIDEOUT";
    public const string EMAX = "EMAX";
    public const string EMOD = "EMOD";
    public const string EO_C = "EO_C";
    public const string EO_I = "EO_I";
    public const string EOX = "EOX";
    public const string EPS_AX_PK = "EPS_AX_PK";
    public const string EPS_AX_PKP = "EPS_AX_PKP";
    public const string EPS_CYC_AG = "EPS_CYC_AG";
    public const string EPS_CYC_F = "EPS_CYC_F";
    public const string EPS_CYC_PK = "EPS_CYC_PK";
    public const string EPS_F_CYC = "EPS_F_CYC";
    public const string EPS_F_QPM = "EPS_F_QPM";
    public const string EPS_FAIL = "EPS_FAIL";
    public const string EPS_GMAX = "EPS_GMAX";
    public const string EPS_MAX = "EPS_MAX";
    public const string EPS_POS_PK = "EPS_POS_PK";
    public const string EPS_SHR_PK = "EPS_SHR_PK";
    public const string EPS_SR_PK = "EPS_SR_PK";
    public const string EPS_V_SC = "EPS_V_SC";
    public const string EPS_V_SV0 = "EPS_V_SV0";
    public const string EPS50 = "EPS50";
    public const string EPSG = "EPSG";
    public const string ER = "ER";
    public const string ER_TEST = "ER_TEST";
    public const string EXCASDIA = "EXCASDIA";
    public const string EXHEAD = "EXHEAD";
    public const string F_CYC = "F_CYC";
    public const string FA = "FA";
    public const string FAIL_CR_CY = "FAIL_CR_CY";
    public const string FAILURE = "FAILURE";
    public const string FAL = "FAL";
    public const string FC_TEST = "FC_TEST";
    public const string FHL = "FHL";
    public const string FIL = "FIL";
    public const string FILLING = "FILLING";
    public const string FILTERCODE = "FILTERCODE";
    public const string FLOW = "FLOW";
    public const string FLOW_DIR = "FLOW_DIR";
    public const string FLUSHING = "FLUSHING";
    public const string FLUSHRATE = "FLUSHRATE";
    public const string FM1 = "FM1";
    public const string FM2 = "FM2";
    public const string FM3 = "FM3";
    public const string FO = "FO";
    public const string FR_IND_NA = "FR_IND_NA";
    public const string FRACT_INDX = "FRACT_INDX";
    public const string FREQUENCY = "FREQUENCY";
    public const string FRETCLR = "FRETCLR";
    public const string FRETMAX = "FRETMAX";
    public const string FRETMIN = "FRETMIN";
    public const string FRSPC_AVG = "FRSPC_AVG";
    public const string FRSPC_MAX = "FRSPC_MAX";
    public const string FRSPC_MIN = "FRSPC_MIN";
    public const string FRSPC_MODE = "FRSPC_MODE";
    public const string FRSPMIN_NI = "FRSPMIN_NI";
    public const string G_GAMMAX = "G_GAMMAX";
    public const string G50_CU = "G50_CU";
    public const string G50X = "G50X";
    public const string G50X_SH = "G50X_SH";
    public const string GASFLOW = "GASFLOW";
    public const string GASPRES = "GASPRES";
    public const string GAUGEGL = "GAUGEGL";
    public const string GD_TEST = "GD_TEST";
    public const string GDTB_TEST = "GDTB_TEST";
    /// <summary>
    /// GEODINGUID, PARENTGUID and TYPEGUID are only name strings. This class holds no format or
    /// parsing for the values stored under them.
    /// </summary>
    public const string GEODINGUID = "GEODINGUID";
    public const string GEOGRZONE = "GEOGRZONE";
    public const string GEOLDESC = "GEOLDESC";
    public const string GEOLMAP = "GEOLMAP";
    public const string GEOMAPSCLS = "GEOMAPSCLS";
    public const string GMAX = "GMAX";
    public const string GRAVEL = "GRAVEL";
    public const string GROUNDUNIT = "GROUNDUNIT";
    public const string GROUPT = "GROUPT";
    public const string GRPREP = "GRPREP";
    public const string GS = "GS";
    public const string GSHR = "GSHR";
    public const string GSNAR = "GSNAR";
    public const string GSPF = "GSPF";
    public const string GWAQUIF = "GWAQUIF";
    public const string GWTYPE = "GWTYPE";
    public const string H = "H";
    public const string H0 = "H0";
    public const string HAMMERSN = "HAMMERSN";
    /// <summary>
    /// HANDVANEID, HVANEID and VANEID are three distinct keys. A lookup by one of them does not
    /// find values stored under the others.
    /// </summary>
    public const string HANDVANEID = "HANDVANEID";
    public const string HDIAM = "HDIAM";
    public const string HV_TEST = "HV_TEST";
    public const string HVANEID = "HVANEID";
    public const string HY_TEST = "HY_TEST";
    public const string HYDR_GRADI = "HYDR_GRADI";
    public const string IC = "IC";
    public const string IL = "IL";
    public const string ILNAR = "ILNAR";
    public const string INCASDIA = "INCASDIA";
    public const string INIGL = "INIGL";
    public const string INPUTUNIT = "INPUTUNIT";
    public const string INTERFACE = "INTERFACE";
    public const string INVDEPTH = "INVDEPTH";
    public const string INVID = "INVID";
    public const string INVLENGTH = "INVLENGTH";
    public const string INVMBEG = "INVMBEG";
    public const string INVMETHOD = "INVMETHOD";
    public const string INVNAME = "INVNAME";
    public const string INVPEN = "INVPEN";
    public const string INVZBEG = "INVZBEG";
    public const string INVZEND = "INVZEND";
    public const string IS_50 = "IS_50";
    public const string IV = "IV";
    public const string IWATERL = "IWATERL";
    public const string JRC = "JRC";
    public const string K = "K";
    public const string K0 = "K0";
    public const string KO = "KO";
    public const string KO_AV = "KO_AV";
    public const string KPP = "KPP";
    public const string KV = "KV";
    public const string KV_R = "KV_R";
    public const string L = "L";
    public const string L1 = "L1";
    public const string L2 = "L2";
    public const string L3 = "L3";
    public const string LA = "LA";
    public const string LABORATORY = "LABORATORY";
    /// <summary>
    /// The latitude and longitude names come in parallel sets: LATDEG with LONGDEG, LATMIN with
    /// LONGMIN, LATSEC with LONGSEC, LATWGS84 with LONGWGS84, and LATWGS84D with LONGWGS84D. When a
    /// mapping is added for one side, the matching name for the other side is also defined here.
    /// </summary>
    public const string LATDEG = "LATDEG";
    public const string LATIT_NS = "LATIT_NS";
    public const string LATITUDE = "LATITUDE";
    public const string LATMIN = "LATMIN";
    public const string LATORIGIN = "LATORIGIN";
    public const string LATSEC = "LATSEC";
    public const string LATWGS84 = "LATWGS84";
    public const string LATWGS84D = "LATWGS84D";
    public const string LAWATERL = "LAWATERL";
    public const string LAYERCNTR = "LAYERCNTR";
    public const string LAYERID = "LAYERID";
    public const string LDR = "LDR";
    public const string LDSTPNR = "LDSTPNR";
    public const string LENGTH = "LENGTH";
    public const string LENGTH_RQD = "LENGTH_RQD";
    public const string LENGTH_SC = "LENGTH_SC";
    public const string LENGTH_TC = "LENGTH_TC";
    public const string LFI = "LFI";
    public const string LM1 = "LM1";
    public const string LM2 = "LM2";
    public const string LM3 = "LM3";
    public const string LOAD_DIR = "LOAD_DIR";
    public const string LOADING = "LOADING";
    public const string LOCAREA = "LOCAREA";
    public const string LOCDESC = "LOCDESC";
    public const string LOCID = "LOCID";
    public const string LOCPURPOSE = "LOCPURPOSE";
    public const string LOCSTATUS = "LOCSTATUS";
    public const string LOGGER = "LOGGER";
    public const string LONG_EW = "LONG_EW";
    public const string LONGDEG = "LONGDEG";
    public const string LONGITUDE = "LONGITUDE";
    public const string LONGMIN = "LONGMIN";
    public const string LONGNAME = "LONGNAME";
    public const string LONGORIGIN = "LONGORIGIN";
    public const string LONGSEC = "LONGSEC";
    public const string LONGWGS84 = "LONGWGS84";
    public const string LONGWGS84D = "LONGWGS84D";
    public const string LP = "LP";
    public const string LPNAR = "LPNAR";
    public const string LR = "LR";
    public const string LS = "LS";
    public const string LS_DESCR = "LS_DESCR";
    public const string LS_DIAM = "LS_DIAM";
    public const string LS_HEIGHT = "LS_HEIGHT";
    public const string LS_ID = "LS_ID";
    public const string LS_LENGTH = "LS_LENGTH";
    public const string LS_QC = "LS_QC";
    public const string LS_TEMP = "LS_TEMP";
    public const string LS_TYPE = "LS_TYPE";
    public const string LS_WEIGHT = "LS_WEIGHT";
    public const string LSEAT = "LSEAT";
    /// <summary>
    /// LT1_TEST to LT6_TEST form a numbered run. Like the other runs, it ends at the highest number
    /// declared.
    /// </summary>
    public const string LT1_TEST = "LT1_TEST";
    public const string LT2_TEST = "LT2_TEST";
    public const string LT3_TEST = "LT3_TEST";
    public const string LT4_TEST = "LT4_TEST";
    public const string LT5_TEST = "LT5_TEST";
    public const string LT6_TEST = "LT6_TEST";
    public const string LUGEON = "LUGEON";
    public const string LV_TEST = "LV_TEST";
    public const string M = "M";
    public const string MA_TEST = "MA_TEST";
    public const string MAPNO = "MAPNO";
    public const string MAPSCALE = "MAPSCALE";
    public const string MASS_WET = "MASS_WET";
    public const string MCAPS = "MCAPS";
    public const string MDRY = "MDRY";
    public const string MDRYW = "MDRYW";
    public const string MEMCORR = "MEMCORR";
    public const string MEMTHICK = "MEMTHICK";
    public const string METHOD = "METHOD";
    public const string MI_TEST = "MI_TEST";
    public const string MM_TEST = "MM_TEST";
    public const string MONTYPE = "MONTYPE";
    public const string MTIN = "MTIN";
    public const string MV = "MV";
    public const string MV_R = "MV_R";
    public const string MWET = "MWET";
    public const string MWET_LS = "MWET_LS";
    public const string MWETUW = "MWETUW";
    public const string MWETW = "MWETW";
    public const string N = "N";
    public const string N_VAL = "N_VAL";
    public const string N60 = "N60";
    public const string NK = "NK";
    public const string NORTHING = "NORTHING";
    public const string NPEN = "NPEN";
    public const string NPLASTIC = "NPLASTIC";
    public const string NR = "NR";
    public const string NR_CYC = "NR_CYC";
    public const string NT = "NT";
    public const string OC_TEST = "OC_TEST";
    public const string OCR = "OCR";
    /// <summary>
    /// OCR_ carries a trailing underscore and is a different string from OCR on the line above.
    /// Changing its value to drop the underscore would give two constants the same value and merge
    /// two keys.
    /// </summary>
    public const string OCR_ = "OCR_";
    public const string OCR_BECK = "OCR_BECK";
    public const string OCR_DSEM = "OCR_DSEM";
    public const string OCR_U0 = "OCR_U0";
    public const string OCR_U0_BCK = "OCR_U0_BCK";
    public const string OCR_U0_DSM = "OCR_U0_DSM";
    public const string OE_TEST = "OE_TEST";
    public const string OEDO_TYPE = "OEDO_TYPE";
    public const string OFFSET = "OFFSET";
    public const string ONE_LAMBDA = "ONE_LAMBDA";
    public const string ORGCONT = "ORGCONT";
    public const string ORGCONT1 = "ORGCONT1";
    public const string ORGCONT2 = "ORGCONT2";
    public const string ORI = "ORI";
    public const string P0 = "P0";
    public const string P0_002 = "P0_002";
    public const string P0_425 = "P0_425";
    public const string PACKPRESS = "PACKPRESS";
    public const string PARDESC = "PARDESC";
    public const string PARENTGUID = "PARENTGUID";
    public const string PC = "PC";
    public const string PC_BECK = "PC_BECK";
    public const string PC_DSEM = "PC_DSEM";
    public const string PD_TEST = "PD_TEST";
    public const string PEN1 = "PEN1";
    public const string PEN2 = "PEN2";
    public const string PEN3 = "PEN3";
    public const string PEN4 = "PEN4";
    public const string PEN5 = "PEN5";
    public const string PEN6 = "PEN6";
    public const string PENBEG = "PENBEG";
    public const string PENDEPTH = "PENDEPTH";
    public const string PENETR = "PENETR";
    public const string PENETR1 = "PENETR1";
    public const string PENETR2 = "PENETR2";
    public const string PENETR3 = "PENETR3";
    public const string PENETR4 = "PENETR4";
    public const string PENETR5 = "PENETR5";
    public const string PENETR6 = "PENETR6";
    public const string PENMAIN = "PENMAIN";
    public const string PER = "PER";
    public const string PERCP = "PERCP";
    public const string PERSISTENC = "PERSISTENC";
    public const string PF_TEST = "PF_TEST";
    public const string PFINES = "PFINES";
    public const string PG = "PG";
    public const string PH = "PH";
    public const string PHI = "PHI";
    public const string PHI_PK_SH = "PHI_PK_SH";
    public const string PHI_RES_SH = "PHI_RES_SH";
    /// <summary>
    /// The PLEQ_ names form one family of twelve keys. The class gives them no common container, so
    /// code that reads the whole family has to list each constant.
    /// </summary>
    public const string PLEQ_BOU = "PLEQ_BOU";
    public const string PLEQ_CLAY = "PLEQ_CLAY";
    public const string PLEQ_COB = "PLEQ_COB";
    public const string PLEQ_GRCO = "PLEQ_GRCO";
    public const string PLEQ_GRFI = "PLEQ_GRFI";
    public const string PLEQ_GRME = "PLEQ_GRME";
    public const string PLEQ_SDCO = "PLEQ_SDCO";
    public const string PLEQ_SDFI = "PLEQ_SDFI";
    public const string PLEQ_SDME = "PLEQ_SDME";
    public const string PLEQ_STCO = "PLEQ_STCO";
    public const string PLEQ_STFI = "PLEQ_STFI";
    public const string PLEQ_STME = "PLEQ_STME";
    public const string PLT_TEST = "PLT_TEST";
    public const string PLT_TYP = "PLT_TYP";
    public const string PMTESTTYPE = "PMTESTTYPE";
    public const string POSITIONIN = "POSITIONIN";
    public const string PP_TEST = "PP_TEST";
    public const string PREDEPTH = "PREDEPTH";
    public const string PRESSURE = "PRESSURE";
    /// <summary>
    /// This is the project identifier name that falls outside the PRJ_ block at the top, because it
    /// follows the alphabetical order here.
    /// </summary>
    public const string PRJ_ID = "PRJ_ID";
    public const string PRM_TEST = "PRM_TEST";
    public const string PROJECTION = "PROJECTION";
    public const string PROJMAN = "PROJMAN";
    /// <summary>
    /// PROJNAME and PROJTITLE are distinct from PRJ_NAME and PRJ_TITLE at the top of the class.
    /// Each pair holds two different strings.
    /// </summary>
    public const string PROJNAME = "PROJNAME";
    public const string PROJTITLE = "PROJTITLE";
    public const string PSD_TYP = "PSD_TYP";
    public const string PSZ = "PSZ";
    public const string PURPOSE = "PURPOSE";
    public const string PV = "PV";
    public const string QNET = "QNET";
    public const string QTBAR = "QTBAR";
    public const string R = "R";
    public const string R_AW = "R_AW";
    public const string R1 = "R1";
    public const string R2 = "R2";
    public const string R3 = "R3";
    public const string R4 = "R4";
    public const string R5 = "R5";
    public const string RC_TEST = "RC_TEST";
    public const string RC_TYPE = "RC_TYPE";
    public const string READING = "READING";
    public const string RECID = "RECID";
    /// <summary>
    /// REMARK and REMARKS, together with COMMENTS further up, are three separate keys.
    /// </summary>
    public const string REMARK = "REMARK";
    public const string REMARKS = "REMARKS";
    public const string REPORTNO = "REPORTNO";
    public const string REPORTUNIT = "REPORTUNIT";
    public const string RESIDUALC = "RESIDUALC";
    public const string RESTWL = "RESTWL";
    public const string RETFLUSH = "RETFLUSH";
    public const string RHO_BULK = "RHO_BULK";
    public const string RHO_DRY = "RHO_DRY";
    public const string RHO_SAT = "RHO_SAT";
    public const string RHOW = "RHOW";
    public const string RM1 = "RM1";
    public const string RM2 = "RM2";
    public const string RM3 = "RM3";
    public const string ROH = "ROH";
    public const string ROS = "ROS";
    public const string ROS_POS = "ROS_POS";
    public const string ROS_SHR = "ROS_SHR";
    public const string ROT_SPEED = "ROT_SPEED";
    public const string ROTANGLE = "ROTANGLE";
    public const string ROU = "ROU";
    public const string ROUGHNESS = "ROUGHNESS";
    public const string RPHI = "RPHI";
    public const string RQD = "RQD";
    public const string RR = "RR";
    public const string RR_CR = "RR_CR";
    public const string RS_TEST = "RS_TEST";
    public const string RTN = "RTN";
    public const string RWL = "RWL";
    public const string S0_PERC = "S0_PERC";
    public const string SA = "SA";
    public const string SACH = "SACH";
    public const string SACO = "SACO";
    public const string SAL_TEST = "SAL_TEST";
    public const string SAMPBAR = "SAMPBAR";
    public const string SAMPCOND = "SAMPCOND";
    public const string SAMPDIAM = "SAMPDIAM";
    public const string SAMPROBE = "SAMPROBE";
    public const string SAMPTEMP = "SAMPTEMP";
    public const string SAMPTYPE = "SAMPTYPE";
    public const string SAND = "SAND";
    public const string SAPB = "SAPB";
    public const string SARE = "SARE";
    public const string SAV = "SAV";
    public const string SB_TEST = "SB_TEST";
    public const string SC = "SC";
    public const string SCHHARD = "SCHHARD";
    public const string SDI = "SDI";
    public const string SEEPAGE = "SEEPAGE";
    public const string SETID = "SETID";
    public const string SG = "SG";
    public const string SHEARSTR = "SHEARSTR";
    public const string SHORTNAME = "SHORTNAME";
    public const string SI = "SI";
    /// <summary>
    /// The SIGM_C_ names come in groups: AX, DV and IS each have a base name plus numbered forms 1
    /// to 3, while SIGM_C_AVG stands alone. As with the other series, the numbers stop at 3.
    /// </summary>
    public const string SIGM_C_AVG = "SIGM_C_AVG";
    public const string SIGM_C_AX = "SIGM_C_AX";
    public const string SIGM_C_AX1 = "SIGM_C_AX1";
    public const string SIGM_C_AX2 = "SIGM_C_AX2";
    public const string SIGM_C_AX3 = "SIGM_C_AX3";
    public const string SIGM_C_DV = "SIGM_C_DV";
    public const string SIGM_C_DV1 = "SIGM_C_DV1";
    public const string SIGM_C_DV2 = "SIGM_C_DV2";
    public const string SIGM_C_DV3 = "SIGM_C_DV3";
    public const string SIGM_C_IS = "SIGM_C_IS";
    public const string SIGM_C_IS1 = "SIGM_C_IS1";
    public const string SIGM_C_IS2 = "SIGM_C_IS2";
    public const string SIGM_C_IS3 = "SIGM_C_IS3";
    public const string SIGM_CONF = "SIGM_CONF";
    public const string SIGM_NORM = "SIGM_NORM";
    public const string SILT = "SILT";
    public const string SIR = "SIR";
    public const string SITEDESCRP = "SITEDESCRP";
    public const string SM = "SM";
    public const string SMC = "SMC";
    public const string SMPCODE = "SMPCODE";
    public const string SMPDATE = "SMPDATE";
    public const string SMPDESCD = "SMPDESCD";
    public const string SMPLENGTH = "SMPLENGTH";
    public const string SNDDATA = "SNDDATA";
    public const string SNDID = "SNDID";
    public const string SNDNAME = "SNDNAME";
    public const string SNDVALUE = "SNDVALUE";
    public const string SO4_ACID = "SO4_ACID";
    public const string SO4_WTR = "SO4_WTR";
    public const string SPACING = "SPACING";
    public const string SPHEROID = "SPHEROID";
    public const string SPR = "SPR";
    public const string SPRINGID = "SPRINGID";
    public const string SPRINGIDRE = "SPRINGIDRE";
    public const string SR = "SR";
    public const string SRB = "SRB";
    public const string STANDARD = "STANDARD";
    public const string STATNUMB = "STATNUMB";
    public const string STATUS = "STATUS";
    public const string STATWLEVEL = "STATWLEVEL";
    public const string STOPCRIT = "STOPCRIT";
    public const string STRAT = "STRAT";
    public const string STRIKE = "STRIKE";
    public const string SV_TEST = "SV_TEST";
    public const string SWP = "SWP";
    public const string SYMBOLCOL = "SYMBOLCOL";
    public const string SYMBOLNO = "SYMBOLNO";
    public const string SYMBOLSIZ = "SYMBOLSIZ";
    public const string TAU_AV_CYC = "TAU_AV_CYC";
    public const string TAU_CY_CYC = "TAU_CY_CYC";
    public const string TAU_MAX = "TAU_MAX";
    public const string TAU_PC_CYC = "TAU_PC_CYC";
    public const string TAU_PEAK = "TAU_PEAK";
    public const string TAU_RES = "TAU_RES";
    public const string TAV_CU_CYC = "TAV_CU_CYC";
    public const string TBEGIN = "TBEGIN";
    public const string TC = "TC";
    public const string TC_REM = "TC_REM";
    public const string TC_TEST = "TC_TEST";
    public const string TCY_CU_CYC = "TCY_CU_CYC";
    public const string TERMINTYPE = "TERMINTYPE";
    public const string TES = "TES";
    public const string TEST_METH = "TEST_METH";
    public const string TEST_TYPE = "TEST_TYPE";
    public const string TESTBOT = "TESTBOT";
    public const string TESTCAS = "TESTCAS";
    public const string TESTDPTH = "TESTDPTH";
    public const string TESTLENGTH = "TESTLENGTH";
    public const string TESTNO = "TESTNO";
    public const string TESTTOP = "TESTTOP";
    public const string TESTTYPE = "TESTTYPE";
    public const string TIDE = "TIDE";
    public const string TIME_T = "TIME_T";
    public const string TIME1 = "TIME1";
    public const string TIME2 = "TIME2";
    public const string TIMEDIFF = "TIMEDIFF";
    public const string TINID = "TINID";
    public const string TNO = "TNO";
    public const string TORQUE = "TORQUE";
    public const string TOURID = "TOURID";
    public const string TPC_CU_CYC = "TPC_CU_CYC";
    public const string TR = "TR";
    public const string TTAKEN = "TTAKEN";
    public const string TV_TEST = "TV_TEST";
    public const string TYPE = "TYPE";
    public const string TYPEGUID = "TYPEGUID";
    public const string U0 = "U0";
    public const string U10 = "U10";
    /// <summary>
    /// The U1 and U2 names run in parallel. Each suffix under U1 (BHE, BHS, E, EX and S) has a
    /// matching U2 name.
    /// </summary>
    public const string U1BHE = "U1BHE";
    public const string U1BHS = "U1BHS";
    public const string U1E = "U1E";
    public const string U1EX = "U1EX";
    public const string U1S = "U1S";
    public const string U20 = "U20";
    public const string U2BHE = "U2BHE";
    public const string U2BHS = "U2BHS";
    public const string U2E = "U2E";
    public const string U2EX = "U2EX";
    public const string U2S = "U2S";
    public const string UCS = "UCS";
    public const string UCS_BEST = "UCS_BEST";
    public const string UCS_CF = "UCS_CF";
    public const string UCS_HIGH = "UCS_HIGH";
    public const string UCS_LOW = "UCS_LOW";
    public const string UCS_R_TEST = "UCS_R_TEST";
    public const string UCT_TEST = "UCT_TEST";
    public const string UEX = "UEX";
    public const string UEX_CYC = "UEX_CYC";
    public const string UEX_POS = "UEX_POS";
    public const string UEX_SH = "UEX_SH";
    public const string UHYD = "UHYD";
    public const string UM1 = "UM1";
    public const string UM2 = "UM2";
    public const string UM3 = "UM3";
    public const string UNITMLINER = "UNITMLINER";
    public const string USSTATE = "USSTATE";
    public const string UTMZONE = "UTMZONE";
    public const string UU_TEST = "UU_TEST";
    public const string UW = "UW";
    public const string UW_SC = "UW_SC";
    public const string UW_TEST = "UW_TEST";
    public const string UWDRY = "UWDRY";
    /// <summary>
    /// UWDRYMAX and UWDRYMIN each have a base form and numbered forms 1 to 3. The base and numbered
    /// names are independent keys, not one field with an index.
    /// </summary>
    public const string UWDRYMAX = "UWDRYMAX";
    public const string UWDRYMAX1 = "UWDRYMAX1";
    public const string UWDRYMAX2 = "UWDRYMAX2";
    public const string UWDRYMAX3 = "UWDRYMAX3";
    public const string UWDRYMIN = "UWDRYMIN";
    public const string UWDRYMIN1 = "UWDRYMIN1";
    public const string UWDRYMIN2 = "UWDRYMIN2";
    public const string UWDRYMIN3 = "UWDRYMIN3";
    public const string UWDRYWC = "UWDRYWC";
    public const string UWSUB = "UWSUB";
    public const string UWSUBWC = "UWSUBWC";
    public const string UWWATER = "UWWATER";
    public const string UWWC = "UWWC";
    public const string V = "V";
    public const string V_SHEARWAV = "V_SHEARWAV";
    public const string V_TH = "V_TH";
    public const string VALIDITY = "VALIDITY";
    public const string VALUE_COND = "VALUE_COND";
    public const string VANEID = "VANEID";
    public const string VESSELRIG = "VESSELRIG";
    public const string VFBEG = "VFBEG";
    public const string VFCODE = "VFCODE";
    public const string VFEND = "VFEND";
    public const string VFTYP = "VFTYP";
    public const string VFWIDE = "VFWIDE";
    public const string VK = "VK";
    public const string VL = "VL";
    public const string VOLUME = "VOLUME";
    public const string VS_ANISO_C = "VS_ANISO_C";
    public const string VW_T = "VW_T";
    public const string W = "W";
    public const string WA = "WA";
    public const string WALLSTRENG = "WALLSTRENG";
    public const string WAM = "WAM";
    public const string WAT_TEST = "WAT_TEST";
    public const string WATERDEPTH = "WATERDEPTH";
    public const string WAV = "WAV";
    public const string WAVINESS = "WAVINESS";
    public const string WC_TEST = "WC_TEST";
    /// <summary>
    /// The WD_ names ending in _AM and _RD come in pairs for each middle part: CP, CTD, DS, ES, SL
    /// and USBL. WD_ASMEAS and WD_REDUCED stand alone.
    /// </summary>
    public const string WD_ASMEAS = "WD_ASMEAS";
    public const string WD_CP_AM = "WD_CP_AM";
    public const string WD_CP_RD = "WD_CP_RD";
    public const string WD_CTD_AM = "WD_CTD_AM";
    public const string WD_CTD_RD = "WD_CTD_RD";
    public const string WD_DS_AM = "WD_DS_AM";
    public const string WD_DS_RD = "WD_DS_RD";
    public const string WD_ES_AM = "WD_ES_AM";
    public const string WD_ES_RD = "WD_ES_RD";
    public const string WD_REDUCED = "WD_REDUCED";
    public const string WD_SL_AM = "WD_SL_AM";
    public const string WD_SL_RD = "WD_SL_RD";
    public const string WD_USBL_AM = "WD_USBL_AM";
    public const string WD_USBL_RD = "WD_USBL_RD";
    public const string WDMEASDT = "WDMEASDT";
    public const string WDMETHOD = "WDMETHOD";
    public const string WDSTGW = "WDSTGW";
    public const string WDTGW = "WDTGW";
    public const string WEA = "WEA";
    public const string WEATHERING = "WEATHERING";
    public const string WELLSCRN = "WELLSCRN";
    public const string WF = "WF";
    public const string WHEAD = "WHEAD";
    public const string WI1 = "WI1";
    public const string WI2 = "WI2";
    public const string WL = "WL";
    public const string WLENCOUNT = "WLENCOUNT";
    public const string WLEND = "WLEND";
    public const string WLFELLTO = "WLFELLTO";
    /// <summary>
    /// The WLM_ and WLR_ names mostly pair up by suffix (CONE, CTD, DRILL, ECHO, PARO, SOUND and
    /// USBL). WLR_BATH has no WLM_ counterpart.
    /// </summary>
    public const string WLM_CONE = "WLM_CONE";
    public const string WLM_CTD = "WLM_CTD";
    public const string WLM_DRILL = "WLM_DRILL";
    public const string WLM_ECHO = "WLM_ECHO";
    public const string WLM_PARO = "WLM_PARO";
    public const string WLM_SOUND = "WLM_SOUND";
    public const string WLM_USBL = "WLM_USBL";
    public const string WLNAR = "WLNAR";
    public const string WLR_BATH = "WLR_BATH";
    public const string WLR_CONE = "WLR_CONE";
    public const string WLR_CTD = "WLR_CTD";
    public const string WLR_DRILL = "WLR_DRILL";
    public const string WLR_ECHO = "WLR_ECHO";
    public const string WLR_PARO = "WLR_PARO";
    public const string WLR_SOUND = "WLR_SOUND";
    public const string WLR_USBL = "WLR_USBL";
    public const string WLROSETO = "WLROSETO";
    public const string WLSECASING = "WLSECASING";
    public const string WLSTART = "WLSTART";
    public const string WLTESTTYPE = "WLTESTTYPE";
    public const string WNAR = "WNAR";
    public const string WP = "WP";
    public const string WPNAR = "WPNAR";
    public const string WS = "WS";
    public const string WTMGW = "WTMGW";
    /// <summary>
    /// XCOORD and YCOORD each have a companion ending in P (XCOORDP and YCOORDP). ZCOORDB and
    /// ZCOORDE below use a different suffix pattern.
    /// </summary>
    public const string XCOORD = "XCOORD";
    public const string XCOORDP = "XCOORDP";
    public const string XYDATUM = "XYDATUM";
    public const string YCOORD = "YCOORD";
    public const string YCOORDP = "YCOORDP";
    public const string YSR = "YSR";
    /// <summary>
    /// Z_DATUM and ZDATUM differ only by the underscore and are separate keys.
    /// </summary>
    public const string Z_DATUM = "Z_DATUM";
    public const string ZCOORDB = "ZCOORDB";
    public const string ZCOORDE = "ZCOORDE";
    public const string ZDATUM = "ZDATUM";
    /// <summary>
    /// The last six names pair up: ZLDFS, ZLDQC and ZLDU2 match ZLFS, ZLQC and ZLU2 with an added
    /// D. A new name belongs at the position given by the sort order described above, not simply
    /// appended after these.
    /// </summary>
    public const string ZLDFS = "ZLDFS";
    public const string ZLDQC = "ZLDQC";
    public const string ZLDU2 = "ZLDU2";
    public const string ZLFS = "ZLFS";
    public const string ZLQC = "ZLQC";
    public const string ZLU2 = "ZLU2";
}
