/*
 * Turns one Location record into text for named target fields and answers schema questions about
 * those fields during an import. IsFieldMapped and IsFieldRequired decide whether a field takes
 * part at all. GetFieldsFor lists each target table's fields in import order, GetFieldTypeFor
 * names the .NET type of each field, and GetValue builds the text for one field of one location.
 * When a value is missing, GetDefaultValue supplies it from the user defaults held by Map, except
 * the GUID field, which gets a new identifier on every call. Coordinate-system and drilling-method
 * values are resolved first through Map's lookup tables and then through the GDMLEPSGCode and
 * GDMLInvestigationMethod dictionaries.
 */
using Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;
using Drametix.GeoDin.Importer.Application.Services;
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.Services;
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Application.Mappings;

/// <summary>
/// Holds no per-location state: the only state is the Map property and the UseFindBestMatchForEPSG
/// flag, so one instance can serve every Location in an import as long as Map stays the same. Map
/// is a required member, so the object initializer must set it. Every member except GetFieldsFor,
/// GetFieldTypeFor and GetShortName reads it.
/// </summary>
public class GDMLLocationProperties : IPropertyMap, IPropertyGetValue<Location> {
	public const string INVESTIGATION_METHOD_DEFAULT_VALUE = "dst"; // GeoDin DrillType
	/// <summary>
	/// GetShortName cuts SHORTNAME text to at most this many characters. A 20-character short name
	/// in the source therefore reaches the target as 15 characters or fewer, and a name of 15 or
	/// fewer is left as it is.
	/// </summary>
	public const int SHORTNAME_MAX_LENGTH = 15;

	/// <summary>
	/// The mapping model shared by all lookups in this class. IsTargetFieldMapped reports whether
	/// the user tied a target field to a source column. FieldValueLookup holds the named
	/// translation tables for coordinate systems and drilling methods. DefaultValues holds the
	/// per-field defaults used whenever a location has no value.
	/// </summary>
	public required IMappingModel Map { get; set; }

	// Please keep in sync with GeoDinLocationProperties which is used in the GeoDin Core project
	// Returns true if the specified field is mapped to one of the CSV columns OR if it is a required field
	public bool IsFieldMapped(string field) {
		// Each listed field is judged only by whether it is mapped, so a listed field that is not
		// mapped returns false even when it would otherwise count. Every field not listed falls
		// through to IsFieldRequired. For example, "CITY" returns true only if a column is mapped
		// to it. "LOCID" is not listed, reaches IsFieldRequired and returns true whether or not it
		// is mapped. "XCOORDP" returns false unless its required status changes.
		return field switch {
			"DRILLCOMP" => Map.IsTargetFieldMapped("DRILLCOMP"),
			"BOREQP" => Map.IsTargetFieldMapped("BOREQP"),
			"ZCOORDB" => Map.IsTargetFieldMapped("ZCOORDB"),
			"ZCOORDE" => Map.IsTargetFieldMapped("ZCOORDE"),
			"EPSG" => Map.IsTargetFieldMapped("EPSG"),
			"DRILLDATEF" => Map.IsTargetFieldMapped("DRILLDATEF"),
			"DRILLDATET" => Map.IsTargetFieldMapped("DRILLDATET"),
			"BORDIAMETR" => Map.IsTargetFieldMapped("BORDIAMETR"),
			"LOCDESC" => Map.IsTargetFieldMapped("LOCDESC"),
			"DRILLFLUID" => Map.IsTargetFieldMapped("DRILLFLUID"),
			"STATWLEVEL" => Map.IsTargetFieldMapped("STATWLEVEL"),
			"CPTARATIO" => Map.IsTargetFieldMapped("CPTARATIO"),
			"LOGGER" => Map.IsTargetFieldMapped("LOGGER"),
			"IWATERL" => Map.IsTargetFieldMapped("IWATERL"),
			"STATNUMB" => Map.IsTargetFieldMapped("STATNUMB"),
			"CPTFNAME" => Map.IsTargetFieldMapped("CPTFNAME"),
			"LAWATERL" => Map.IsTargetFieldMapped("LAWATERL"),
			"CPTPATH" => Map.IsTargetFieldMapped("CPTPATH"),
			"CPTPROCESS" => Map.IsTargetFieldMapped("CPTPROCESS"),
			"DRILLER" => Map.IsTargetFieldMapped("DRILLER"),
			"PROJMAN" => Map.IsTargetFieldMapped("PROJMAN"),
			"REPORTNO" => Map.IsTargetFieldMapped("REPORTNO"),
			"COUNTRY" => Map.IsTargetFieldMapped("COUNTRY"),
			"CITY" => Map.IsTargetFieldMapped("CITY"),
			"LOCAREA" => Map.IsTargetFieldMapped("LOCAREA"),
			_ => IsFieldRequired(field),
		};
	}

	// Returns true if the specified field is required by either GeoDin or by the application
	// Please keep in sync with GeoDinLocationProperties which is used in the GeoDin Core project
	public bool IsFieldRequired(string field) {
		// Lookup by exact, case-sensitive field name. Any name not in the table, including every
		// lower-case spelling, returns false. The entries set to false give the same result as the
		// default arm, so removing one changes nothing, while adding a name with true makes
		// IsFieldMapped treat that field as always in use. For example, "SHORTNAME" returns true
		// and "UTMZONE" returns false. Because IsFieldMapped asks this method last, "SHORTNAME"
		// counts as mapped even when no column feeds it.
		return field switch {
			"LOCID" => true,
			"XCOORD" => true,
			"YCOORD" => true,
			"XCOORDP" => false,
			"YCOORDP" => false,
			"XYDATUM" => false,
			"ZDATUM" => false,
			"EPSG" => false,
			"PROJECTION" => false,
			"UTMZONE" => false,
			"SHORTNAME" => true,
			"LONGNAME" => true,
			"INVMETHOD" => true,
			"ZCOORDB" => false,
			"ZCOORDE" => false,
			"PROJMAN" => false,
			"REPORTNO" => false,
			"COUNTRY" => false,
			"CITY" => false,
			"GEODINGUID" => true,
			"ADAPTOR" => true,
			"BLBEG" => true,
			"BLEND" => true,
			"BLWIDE" => true,
			"CFMETH" => true,
			"CONDITION" => true,
			"CONE" => true,
			"DEPTH" => true,
			"ELBEG" => true,
			"ELCODE" => true,
			"ELEND" => true,
			"ELWIDE" => true,
			"FLOW_DIR" => true,
			"GWTYPE" => true,
			"INTERFACE" => true,
			"INVLENGTH" => true,
			"INVZBEG" => true,
			"INVZEND" => true,
			"LABORATORY" => true,
			"LFI" => true,
			"LOADING" => true,
			"LS_TYPE" => true,
			"METHOD" => true,
			"OFFSET" => true,
			"PMTESTTYPE" => true,
			"PSD_TYP" => true,
			"TEST_TYPE" => true,
			"TESTTYPE" => true,
			"TOURID" => true,
			"VALIDITY" => true,
			"VFBEG" => true,
			"VFCODE" => true,
			"VFEND" => true,
			"WDSTGW" => true,
			"WLTESTTYPE" => true,
			_ => false,
		};
	}

	/// <summary>
	/// Returns the target fields of one table in the order the importer should write them. Each
	/// table's key field comes first, as the inline comments require: LOCID for G1GENINF, LAYERID
	/// for G1DISCSP and RECID for the rest. Reordering a list so that the key is no longer first
	/// breaks that import order. Some names, such as COMMENTS, GEODINGUID and SHORTNAME, appear in
	/// several tables, so a field name alone does not identify its table.
	/// </summary>
	public IEnumerable<string> GetFieldsFor(string container) {
		// An unknown or misspelled table name returns an empty sequence instead of throwing, so
		// callers receive no fields and no error. Matching is exact, so "g1geninf" also yields
		// nothing. Each arm is a collection expression that yields a new sequence on every call.
		return container switch {
			"G1DISCSP" => [
				"LAYERID", // Layer ID needs to be placed towards the front because we need to import it first

				// Other fields
				"LAYERCNTR", "DEPTHFROM", "DEPTHTO", "TYPE", "STRIKE", "DIP", "PERSISTENC", "TERMINTYPE", "SPACING",
				"WAVINESS", "ROUGHNESS", "WALLSTRENG", "WEATHERING", "APERTURE", "FILLING", "SEEPAGE", "DESCRIPT"
			],
			"G1GENINF" => [
				"LOCID", // Location ID needs to be placed towards the front because we need to import it first

				// Other fields
				"XCOORD", "YCOORD", "ZCOORDB", "ZCOORDE", "SHORTNAME", "LONGNAME", "ZDATUM", "XYDATUM", "PROJECTION",
				"LATDEG", "LATMIN", "LATSEC", "LONGDEG", "LONGMIN", "LONGSEC", "LATORIGIN", "LONGORIGIN", "EASTING",
				"NORTHING", "REPORTNO", "ARCHIVENO", "AUTHOR", "AUTHORDATE", "APPRVDBY", "APPRVDDATE", "CHECKEDBY",
				"CHECKDATE", "PROJTITLE", "CLIENT", "PURPOSE", "SITEDESCRP", "DRILLCOMP", "BOREQP", "BOREMETH",
				"DRILLDATEF", "DRILLDATET", "BORDIAMETR", "CASDIAMETR", "CORDIAMETR", "WATERDEPTH", "MAPNO", "MAPSCALE",
				"GEOLMAP", "GEOMAPSCLS", "SYMBOLNO", "SYMBOLCOL", "SYMBOLSIZ", "GEOGRZONE", "PROJNAME", "SPHEROID",
				"LOCDESC", "REMARK", "INVMETHOD", "EASTWEST", "PENDEPTH", "DRILLFLUID", "LOCPURPOSE", "LOCAREA", "STATWLEVEL",
				"WLM_DRILL", "WLR_DRILL", "WLM_ECHO", "WLR_ECHO", "WLM_CONE", "WLR_CONE", "WLM_CTD", "WLR_CTD", "WLM_USBL",
				"WLR_USBL", "WLM_SOUND", "WLR_SOUND", "WLR_BATH", "LATITUDE", "LATIT_NS", "LONGITUDE", "LONG_EW",
				"WDMETHOD", "WDMEASDT", "LATWGS84", "LATWGS84D", "LONGWGS84", "LONGWGS84D", "USSTATE", "UTMZONE",
				"WLR_PARO", "WLM_PARO", "CPTARATIO", "LOGGER", "PROJMAN", "COUNTRY", "INPUTUNIT", "REPORTUNIT",
				"CPTLOC", "IWATERL", "UWWATER", "STATNUMB", "CPTFNAME", "LAWATERL", "BORANGLE", "BORDIP", "CPTPATH",
				"CPTPROCESS", "EPSG", "DRILLER", "PREDEPTH", "INVDEPTH", "XCOORDP", "YCOORDP", "POSITIONIN",
				"CLOCNAME", "DRILLSTAN", "CITY", "LOCSTATUS", "STOPCRIT", "VESSELRIG", "GEODINGUID"
			],
			"G1GROUND" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"LAYERID", "LAYERCNTR", "DEPTHFROM", "DEPTHTO", "GEOLDESC", "GROUNDUNIT", "SMPLENGTH"
			],
			"G1HVANE" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"SHORTNAME", "LONGNAME", "HVANEID", "CALIBDATE", "CALIBOFFS", "CALIBFACT", "CALIBCALC"
			],
			"G1SNDDAT" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"SNDID", "DEPTH", "SNDVALUE"
			],
			"G1SNDREG" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"SNDID", "SNDNAME", "PARDESC", "GEODINGUID", "TYPEGUID", "STATUS", "SNDDATA"
			],
			"G1SPRING" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"SHORTNAME", "LONGNAME", "SETID", "SPRINGID", "CALIBDATE", "CALIBFACT", "GEODINGUID"
			],
			"G1WATER" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"GWTYPE", "WDSTGW", "WDTGW", "WTMGW"
			],
			"G1WATLEV" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"DRILLDATE", "WLSTART", "WLEND", "BHDEPTH", "CASING", "WLENCOUNT", "WLFELLTO", "WLROSETO", "RESTWL",
				"TIMEDIFF", "COMMENTS", "WLSECASING", "DRILLTIME"
			],
			"G1WDBKFL" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"VFCODE", "VFBEG", "VFEND", "VFWIDE", "VFTYP", "BKFLFROM", "BKFLTO", "COMMENTS", "BKFLDATE",
			],
			"G1WDCAS" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"INVID", "TOURID", "ELCODE", "ELBEG", "ELEND", "ELWIDE", "ELTHICKN", "ELTYP", "ELMAT",
				"ELWIDEOUT", "COMMENTS"
			],
			"G1WDFILT" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"INVID", "INVZBEG", "INVZEND", "INVNAME", "INVMBEG", "WELLSCRN", "MONTYPE", "AQUIFNR", "STRAT",
				"GWAQUIF", "GEODINGUID"
			],
			"G1WDHOLE" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"BLBEG", "BLEND", "BLWIDE", "TBEGIN", "TTAKEN", "GRPREP", "PENETR", "PRESSURE", "DRTOOLDIA",
				"DRLLTOOL", "DRLLMETH", "CASDEPTH", "INCASDIA", "EXCASDIA", "FLUSHING", "FLUSHRATE", "FRETCLR",
				"FRETMIN", "FRETMAX", "COMMENTS", "DRFLUQUAN", "DRILFLUID"
			],
			"G1WDSPEC" => [
				"RECID", // Record ID needs to be placed towards the front because we need to import it first

				// Other fields
				"ELCODE", "ELBEG", "ELEND", "ELWIDE", "ELTHICKN", "ELTYP", "ELMAT", "ELEXTDIA"
			],
			_ => [],
		};
	}

	/// <summary>
	/// Only gates the last, fuzzy step of GetBestMatchingCoordinateSystem. When it is false, a
	/// description that matches neither the user lookup table nor an exact dictionary name falls
	/// back to the EPSG default instead of a best guess. A bool property starts false, so fuzzy
	/// matching stays off unless a caller turns it on.
	/// </summary>
	public bool UseFindBestMatchForEPSG { get; set; }

	/// <summary>
	/// Resolves the EPSG field text from the location's coordinate-system value. The steps run in
	/// order and the first hit wins: no value gives the default; a non-zero numeric code is used
	/// directly; otherwise the description is tried against the user lookup table, then against the
	/// dictionary by exact name, then by best match if allowed. Each fallback returns
	/// GetDefaultValue, which may be an empty string when no default is configured.
	/// </summary>
	private string GetBestMatchingCoordinateSystem(Location values, string fieldName) {
		// EPSG is a nullable value holding both a numeric code and a free-text description. The
		// code below reads both parts through .Value.
		var epsg = values.EPSG;
		// A location with no coordinate-system value at all skips every lookup and takes the
		// user's EPSG default directly.
		if (epsg is null) {
			return GetDefaultValue("EPSG");
		}

		// A numeric code of zero is treated as "no code", and only then does the description get
		// examined. So a value with code 1234 returns "1234" even if its description names a
		// different system.
		if (epsg.Value.Value != 0) {
			return epsg.Value.Value.ToString();
		}
		
		// The user's own translation table is tried before the built-in dictionary, so a user
		// entry for a description wins over any dictionary name that matches the same text.
		if (!string.IsNullOrWhiteSpace(epsg.Value.Description)) {
			// Test direct match first for performance sake
			if (Map.FieldValueLookup["EPSG_CODE_G1EPSG"].TryGetValue(epsg.Value.Description, out var code)) {
				// The table value is returned as is, without checking that it is a known code.
				return code;
			}
		}

		// Test exact match
		var exact = GDMLEPSGCode.GetFirstByName(epsg.Value.Description);
		// Reached both when the description matched nothing in the user table and when it was
		// blank, because the lookup above is skipped only for blank text.
		if (exact is not null) {
			// An exact dictionary match returns the dictionary's code string, not the description.
			return exact.Value.Code;
		}

		// Fuzzy matching happens only when the flag is on and there is text to match. A blank
		// description with code zero ends here with the default.
		if (!UseFindBestMatchForEPSG || string.IsNullOrWhiteSpace(epsg.Value.Description)) {
			// fieldName is "EPSG" on every path from GetValue, so this uses the same default as
			// the null case above.
			return GetDefaultValue(fieldName);
		}

		// The weakest match runs last. A null result, meaning no candidate was close enough, falls
		// through to the default on the next line.
		var match = GDMLEPSGCode.FindBestMatch(epsg.Value.Description);
		return match?.Code ?? GetDefaultValue(fieldName);
	}

	/// <summary>
	/// Resolves INVMETHOD text from the location's drilling method using the same order as the
	/// coordinate-system lookup. Blank input gives the default. An entry in the user's
	/// DRILLING_METHOD_G1INVMET table comes next, and the best match in GDMLInvestigationMethod
	/// comes last. There is no exact-name step and no flag, so fuzzy matching always runs when the
	/// user table has no entry.
	/// </summary>
	private string GetDrillingMethod(Location values, string fieldName) {
		var value = values.DrillingMethod;
		// Whitespace-only methods count as missing, so "   " returns the INVMETHOD default instead
		// of being looked up.
		if (string.IsNullOrWhiteSpace(value)) {
			return GetDefaultValue(fieldName);
		}

		// The user table is checked first, so a user mapping overrides whatever the built-in best
		// match would pick for the same text.
		if (Map.FieldValueLookup["DRILLING_METHOD_G1INVMET"].TryGetValue(value, out var code)) {
			// The user's code is returned without further checks.
			return code;
		}

		// Test the Best match
		var match = GDMLInvestigationMethod.FindBestMatch(value);
		// When no investigation method is close enough, the INVMETHOD default is used, which may
		// be an empty string when none is configured.
		return match?.Code ?? GetDefaultValue(fieldName);
	}

	// Need to truncate this in case value is larger than 15 to avoid an exception
	private static string GetShortName(string value) {
		// Called only from GetValue after a null-or-whitespace check, which is why the result is
		// taken as non-null. A name longer than SHORTNAME_MAX_LENGTH comes back no longer than
		// that limit.
		return ConversionHelper.Truncate(value, SHORTNAME_MAX_LENGTH)!;
	}

	/// <summary>
	/// True only when all three conditions hold: the field takes part in the import (mapped or
	/// required), the helper knows how to convert it, and the project's units differ from the
	/// target units. Any one failing returns false. For example, a convertible mapped field in a
	/// project already in the target units needs no conversion, and a convertible field that is
	/// neither mapped nor required is never converted. The mapping check runs first, so the helper
	/// is not asked about fields that play no part.
	/// </summary>
	public bool NeedsConversion(string field, Project project, UnitOfMeasurement targetUnits) => IsFieldMapped(field) && ConversionHelper.CanFieldBeConverted(field)
	                                                                                        && project.UnitOfMeasurement != targetUnits;

	/// <summary>
	/// Returns the full .NET type name used to parse or write each field: "System.String",
	/// "System.Double", "System.Int32" or "System.DateTime". Any name not in the table returns an
	/// empty string, not a type, so callers must treat empty as unknown. For example, "LOCID" gives
	/// "System.Int32" and "XCOORD" gives "System.Double".
	/// </summary>
	public string GetFieldTypeFor(string fieldName) {
		// Lookup by exact, case-sensitive name, so every new target field that needs typed
		// handling must be added here as well as to GetFieldsFor. Fields listed in GetFieldsFor
		// but absent here, such as several text fields of G1GENINF, get the empty-string result.
		// Both DRILFLUID and DRILLFLUID are present, so either spelling maps to string.
		return fieldName switch {
			"EPSG" => typeof(string).FullName!,
			"ZDATUM" => typeof(string).FullName!,
			"XYDATUM" => typeof(string).FullName!,
			"UTMZONE" => typeof(string).FullName!,
			"PROJECTION" => typeof(string).FullName!,
			"INVNAME" => typeof(string).FullName!,
			"INVMETHOD" => typeof(string).FullName!,
			"TESTTYPE" => typeof(string).FullName!,
			"SAMPCOND" => typeof(string).FullName!,
			"LONGNAME" => typeof(string).FullName!,
			"SHORTNAME" => typeof(string).FullName!,
			"SAMPROBE" => typeof(string).FullName!,
			"SMPCODE" => typeof(string).FullName!,
			"AGS_SAMPID" => typeof(string).FullName!,
			"LOGGER" => typeof(string).FullName!,
			"SMPID" => typeof(int).FullName!,
			"LABORATORY" => typeof(string).FullName!,
			"FILTERCODE" => typeof(string).FullName!,
			"VALIDITY" => typeof(string).FullName!,
			"CONDITION" => typeof(string).FullName!,
			"ADAPTOR" => typeof(string).FullName!,
			"COMMENTS" => typeof(string).FullName!,
			"AGS_PARID" => typeof(string).FullName!,
			"PARENTGUID" => typeof(string).FullName!,
			"GEODINGUID" => typeof(string).FullName!,
			"DRILLCOMP" => typeof(string).FullName!,
			"BOREQP" => typeof(string).FullName!,
			"LOCDESC" => typeof(string).FullName!,
			"DRILFLUID" => typeof(string).FullName!,
			"DRILLFLUID" => typeof(string).FullName!,
			"CPTLOC" => typeof(string).FullName!,
			"STATNUMB" => typeof(string).FullName!,
			"DRILLER" => typeof(string).FullName!,
			"PROJMAN" => typeof(string).FullName!,
			"REPORTNO" => typeof(string).FullName!,
			"COUNTRY" => typeof(string).FullName!,
			"CITY" => typeof(string).FullName!,
			"LOCAREA" => typeof(string).FullName!,
			"A" => typeof(double).FullName!,
			"ACC" => typeof(double).FullName!,
			"ACONE" => typeof(double).FullName!,
			"AK" => typeof(double).FullName!,
			"ALPHA" => typeof(double).FullName!,
			"ALPHAEDRES" => typeof(double).FullName!,
			"ALPHAEND" => typeof(double).FullName!,
			"ALPHASTART" => typeof(double).FullName!,
			"ALPHASTRES" => typeof(double).FullName!,
			"ALUGEON" => typeof(double).FullName!,
			"APPRVDDATE" => typeof(DateTime).FullName!,
			"APV" => typeof(double).FullName!,
			"AQUIFNR" => typeof(int).FullName!,
			"ARHO_DRY" => typeof(double).FullName!,
			"ARHO_SAT" => typeof(double).FullName!,
			"ASLEEVE" => typeof(double).FullName!,
			"AUTHORDATE" => typeof(DateTime).FullName!,
			"AWAM" => typeof(double).FullName!,
			"AWAV" => typeof(double).FullName!,
			"AXSTRAIN" => typeof(double).FullName!,
			"BHDEPTH" => typeof(double).FullName!,
			"BKFLDATE" => typeof(DateTime).FullName!,
			"BKFLFROM" => typeof(double).FullName!,
			"BKFLTO" => typeof(double).FullName!,
			"BLBEG" => typeof(double).FullName!,
			"BLEND" => typeof(double).FullName!,
			"BLOWCOUNT" => typeof(int).FullName!,
			"BLOWMAIN" => typeof(int).FullName!,
			"BLOWS1" => typeof(int).FullName!,
			"BLOWS2" => typeof(int).FullName!,
			"BLOWS3" => typeof(int).FullName!,
			"BLOWS4" => typeof(int).FullName!,
			"BLOWS5" => typeof(int).FullName!,
			"BLOWS6" => typeof(int).FullName!,
			"BLWIDE" => typeof(double).FullName!,
			"BORANGLE" => typeof(double).FullName!,
			"BORDIAMETR" => typeof(double).FullName!,
			"BORDIP" => typeof(double).FullName!,
			"BP1" => typeof(double).FullName!,
			"BP2" => typeof(double).FullName!,
			"BP3" => typeof(double).FullName!,
			"BQ" => typeof(double).FullName!,
			"C_C" => typeof(double).FullName!,
			"C_U" => typeof(double).FullName!,
			"CAI" => typeof(double).FullName!,
			"CALIBDATE" => typeof(DateTime).FullName!,
			"CALIBFACT" => typeof(double).FullName!,
			"CALIBOFFS" => typeof(double).FullName!,
			"CARB_1" => typeof(double).FullName!,
			"CARB_2" => typeof(double).FullName!,
			"CARBCONT" => typeof(double).FullName!,
			"CASBOT" => typeof(double).FullName!,
			"CASDEPTH" => typeof(double).FullName!,
			"CASDIAMETR" => typeof(double).FullName!,
			"CASING" => typeof(double).FullName!,
			"CASINGGL" => typeof(double).FullName!,
			"CC" => typeof(double).FullName!,
			"CC_CS" => typeof(double).FullName!,
			"CC_INT" => typeof(double).FullName!,
			"CC_LT_PC" => typeof(double).FullName!,
			"CF" => typeof(double).FullName!,
			"CHECKDATE" => typeof(DateTime).FullName!,
			"CLAY" => typeof(double).FullName!,
			"CLMIN_ACID" => typeof(double).FullName!,
			"CLMIN_WTR" => typeof(double).FullName!,
			"COBBLES" => typeof(double).FullName!,
			"COHESION" => typeof(double).FullName!,
			"CONENMB" => typeof(int).FullName!,
			"CORDEVSTRE" => typeof(double).FullName!,
			"CORDIAMETR" => typeof(double).FullName!,
			"CORRHARD" => typeof(double).FullName!,
			"CP" => typeof(double).FullName!,
			"CP1" => typeof(double).FullName!,
			"CP2" => typeof(double).FullName!,
			"CP3" => typeof(double).FullName!,
			"CPTARATIO" => typeof(double).FullName!,
			"CPTFNAME" => typeof(string).FullName!,
			"CPTPATH" => typeof(string).FullName!,
			"CPTPROCESS" => typeof(string).FullName!,
			"CR" => typeof(double).FullName!,
			"CRC" => typeof(double).FullName!,
			"CS" => typeof(double).FullName!,
			"CS_2" => typeof(double).FullName!,
			"CS_3" => typeof(double).FullName!,
			"CS_CC" => typeof(double).FullName!,
			"CU" => typeof(double).FullName!,
			"CU_I0" => typeof(double).FullName!,
			"CU_I0_R0" => typeof(double).FullName!,
			"CU_P0" => typeof(double).FullName!,
			"CU_P0_NC" => typeof(double).FullName!,
			"CU_PK_POS" => typeof(double).FullName!,
			"CU_QPM" => typeof(double).FullName!,
			"CU_QPM_P0" => typeof(double).FullName!,
			"CU_R0" => typeof(double).FullName!,
			"CU_REF_CYC" => typeof(double).FullName!,
			"CU_RES" => typeof(double).FullName!,
			"CU_RGN_T" => typeof(double).FullName!,
			"CU_T" => typeof(double).FullName!,
			"CU2" => typeof(double).FullName!,
			"CUR" => typeof(double).FullName!,
			"CUR_HM" => typeof(double).FullName!,
			"CV" => typeof(double).FullName!,
			"CV_R" => typeof(double).FullName!,
			"D" => typeof(double).FullName!,
			"D_GAMMAX" => typeof(double).FullName!,
			"D_GMAX" => typeof(double).FullName!,
			"D10" => typeof(double).FullName!,
			"D30" => typeof(double).FullName!,
			"D50" => typeof(double).FullName!,
			"D60" => typeof(double).FullName!,
			"D90" => typeof(double).FullName!,
			"DA" => typeof(double).FullName!,
			"DE_E0_SC" => typeof(double).FullName!,
			"DE_E0_SV0" => typeof(double).FullName!,
			"DELTA_PEAK" => typeof(double).FullName!,
			"DELTA_RES" => typeof(double).FullName!,
			"DELTAV_PSH" => typeof(double).FullName!,
			"DEPTH" => typeof(double).FullName!,
			"DEPTHFROM" => typeof(double).FullName!,
			"DEPTHTO" => typeof(double).FullName!,
			"DEPTHWAT" => typeof(double).FullName!,
			"DEVSTRESS" => typeof(double).FullName!,
			"DIP" => typeof(double).FullName!,
			"DM" => typeof(double).FullName!,
			"DMAX" => typeof(double).FullName!,
			"DRFLUQUAN" => typeof(double).FullName!,
			"DRILLDATE" => typeof(DateTime).FullName!,
			"DRILLDATEF" => typeof(DateTime).FullName!,
			"DRILLDATET" => typeof(DateTime).FullName!,
			"DRILLRATE" => typeof(double).FullName!,
			"DRILLTIME" => typeof(double).FullName!,
			"DRTOOLDIA" => typeof(double).FullName!,
			"E" => typeof(double).FullName!,
			"E_PV" => typeof(double).FullName!,
			"E_SC" => typeof(double).FullName!,
			"E_SV0" => typeof(double).FullName!,
			"E_SV0_100" => typeof(double).FullName!,
			"E_SV0_1000" => typeof(double).FullName!,
			"E_SV0_WC" => typeof(double).FullName!,
			"E_WL" => typeof(double).FullName!,
			"E50X" => typeof(double).FullName!,
			"E50X_SH" => typeof(double).FullName!,
			"EASTING" => typeof(double).FullName!,
			"EC" => typeof(double).FullName!,
			"EDENSITY" => typeof(double).FullName!,
			"ELBEG" => typeof(double).FullName!,
			"ELEND" => typeof(double).FullName!,
			"ELEVATION" => typeof(double).FullName!,
			"ELEXTDIA" => typeof(double).FullName!,
			"ELTHICKN" => typeof(double).FullName!,
			"ELWIDE" => typeof(double).FullName!,
			"ELWIDEOUT" => typeof(double).FullName!,
			"EMAX" => typeof(double).FullName!,
			"EMOD" => typeof(double).FullName!,
			"EO_C" => typeof(double).FullName!,
			"EO_I" => typeof(double).FullName!,
			"EOX" => typeof(double).FullName!,
			"EPS_AX_PK" => typeof(double).FullName!,
			"EPS_AX_PKP" => typeof(double).FullName!,
			"EPS_CYC_AG" => typeof(double).FullName!,
			"EPS_CYC_F" => typeof(double).FullName!,
			"EPS_CYC_PK" => typeof(double).FullName!,
			"EPS_F_CYC" => typeof(double).FullName!,
			"EPS_F_QPM" => typeof(double).FullName!,
			"EPS_FAIL" => typeof(double).FullName!,
			"EPS_GMAX" => typeof(double).FullName!,
			"EPS_MAX" => typeof(double).FullName!,
			"EPS_POS_PK" => typeof(double).FullName!,
			"EPS_SHR_PK" => typeof(double).FullName!,
			"EPS_SR_PK" => typeof(double).FullName!,
			"EPS_V_SC" => typeof(double).FullName!,
			"EPS_V_SV0" => typeof(double).FullName!,
			"EPS50" => typeof(double).FullName!,
			"ER" => typeof(double).FullName!,
			"EXCASDIA" => typeof(double).FullName!,
			"EXHEAD" => typeof(double).FullName!,
			"F_CYC" => typeof(double).FullName!,
			"FA" => typeof(double).FullName!,
			"FAL" => typeof(double).FullName!,
			"FHL" => typeof(double).FullName!,
			"FLOW" => typeof(double).FullName!,
			"FLUSHRATE" => typeof(double).FullName!,
			"FM1" => typeof(double).FullName!,
			"FM2" => typeof(double).FullName!,
			"FM3" => typeof(double).FullName!,
			"FRACT_INDX" => typeof(double).FullName!,
			"FREQUENCY" => typeof(double).FullName!,
			"FRETMAX" => typeof(double).FullName!,
			"FRETMIN" => typeof(double).FullName!,
			"FRSPC_AVG" => typeof(double).FullName!,
			"FRSPC_MAX" => typeof(double).FullName!,
			"FRSPC_MIN" => typeof(double).FullName!,
			"FRSPC_MODE" => typeof(double).FullName!,
			"G_GAMMAX" => typeof(double).FullName!,
			"G50_CU" => typeof(double).FullName!,
			"G50X" => typeof(double).FullName!,
			"G50X_SH" => typeof(double).FullName!,
			"GASFLOW" => typeof(double).FullName!,
			"GASPRES" => typeof(double).FullName!,
			"GAUGEGL" => typeof(double).FullName!,
			"GEOLDESC" => typeof(string).FullName!,
			"GEOMAPSCLS" => typeof(int).FullName!,
			"GMAX" => typeof(double).FullName!,
			"GRAVEL" => typeof(double).FullName!,
			"GS" => typeof(double).FullName!,
			"GSHR" => typeof(double).FullName!,
			"GSNAR" => typeof(double).FullName!,
			"GSPF" => typeof(double).FullName!,
			"H" => typeof(double).FullName!,
			"H0" => typeof(double).FullName!,
			"HDIAM" => typeof(double).FullName!,
			"HYDR_GRADI" => typeof(double).FullName!,
			"IC" => typeof(double).FullName!,
			"IL" => typeof(double).FullName!,
			"ILNAR" => typeof(double).FullName!,
			"INCASDIA" => typeof(double).FullName!,
			"INIGL" => typeof(double).FullName!,
			"INVDEPTH" => typeof(double).FullName!,
			"INVLENGTH" => typeof(double).FullName!,
			"INVMBEG" => typeof(double).FullName!,
			"INVPEN" => typeof(double).FullName!,
			"INVZBEG" => typeof(double).FullName!,
			"INVZEND" => typeof(double).FullName!,
			"IS_50" => typeof(double).FullName!,
			"IV" => typeof(double).FullName!,
			"IWATERL" => typeof(double).FullName!,
			"K" => typeof(double).FullName!,
			"K0" => typeof(double).FullName!,
			"KO" => typeof(double).FullName!,
			"KO_AV" => typeof(double).FullName!,
			"KPP" => typeof(double).FullName!,
			"KV" => typeof(double).FullName!,
			"KV_R" => typeof(double).FullName!,
			"L" => typeof(double).FullName!,
			"L1" => typeof(double).FullName!,
			"L2" => typeof(double).FullName!,
			"L3" => typeof(double).FullName!,
			"LA" => typeof(double).FullName!,
			"LATDEG" => typeof(double).FullName!,
			"LATITUDE" => typeof(double).FullName!,
			"LATMIN" => typeof(double).FullName!,
			"LATORIGIN" => typeof(double).FullName!,
			"LATSEC" => typeof(double).FullName!,
			"LATWGS84" => typeof(double).FullName!,
			"LAWATERL" => typeof(double).FullName!,
			"LAYERCNTR" => typeof(int).FullName!,
			"LAYERID" => typeof(int).FullName!,
			"LDR" => typeof(double).FullName!,
			"LDSTPNR" => typeof(int).FullName!,
			"LENGTH" => typeof(double).FullName!,
			"LENGTH_RQD" => typeof(double).FullName!,
			"LENGTH_SC" => typeof(double).FullName!,
			"LENGTH_TC" => typeof(double).FullName!,
			"LFI" => typeof(double).FullName!,
			"LM1" => typeof(double).FullName!,
			"LM2" => typeof(double).FullName!,
			"LM3" => typeof(double).FullName!,
			"LOCID" => typeof(int).FullName!,
			"LONGDEG" => typeof(double).FullName!,
			"LONGITUDE" => typeof(double).FullName!,
			"LONGMIN" => typeof(double).FullName!,
			"LONGORIGIN" => typeof(double).FullName!,
			"LONGSEC" => typeof(double).FullName!,
			"LONGWGS84" => typeof(double).FullName!,
			"LP" => typeof(double).FullName!,
			"LPNAR" => typeof(double).FullName!,
			"LR" => typeof(double).FullName!,
			"LS" => typeof(double).FullName!,
			"LS_DIAM" => typeof(double).FullName!,
			"LS_HEIGHT" => typeof(double).FullName!,
			"LS_LENGTH" => typeof(double).FullName!,
			"LS_TEMP" => typeof(double).FullName!,
			"LS_WEIGHT" => typeof(double).FullName!,
			"LSEAT" => typeof(double).FullName!,
			"LUGEON" => typeof(double).FullName!,
			"M" => typeof(double).FullName!,
			"MAPSCALE" => typeof(int).FullName!,
			"MASS_WET" => typeof(double).FullName!,
			"MCAPS" => typeof(double).FullName!,
			"MDRY" => typeof(double).FullName!,
			"MDRYW" => typeof(double).FullName!,
			"MEMCORR" => typeof(double).FullName!,
			"MEMTHICK" => typeof(double).FullName!,
			"MTIN" => typeof(double).FullName!,
			"MV" => typeof(double).FullName!,
			"MV_R" => typeof(double).FullName!,
			"MWET" => typeof(double).FullName!,
			"MWET_LS" => typeof(double).FullName!,
			"MWETUW" => typeof(double).FullName!,
			"MWETW" => typeof(double).FullName!,
			"N" => typeof(double).FullName!,
			"N60" => typeof(int).FullName!,
			"NK" => typeof(double).FullName!,
			"NORTHING" => typeof(double).FullName!,
			"NPEN" => typeof(double).FullName!,
			"NR" => typeof(int).FullName!,
			"NR_CYC" => typeof(int).FullName!,
			"NT" => typeof(double).FullName!,
			"OCR" => typeof(double).FullName!,
			"OCR_" => typeof(double).FullName!,
			"OCR_BECK" => typeof(double).FullName!,
			"OCR_DSEM" => typeof(double).FullName!,
			"OCR_U0" => typeof(double).FullName!,
			"OCR_U0_BCK" => typeof(double).FullName!,
			"OCR_U0_DSM" => typeof(double).FullName!,
			"OFFSET" => typeof(double).FullName!,
			"ONE_LAMBDA" => typeof(double).FullName!,
			"ORGCONT" => typeof(double).FullName!,
			"ORGCONT1" => typeof(double).FullName!,
			"ORGCONT2" => typeof(double).FullName!,
			"P0" => typeof(double).FullName!,
			"P0_002" => typeof(double).FullName!,
			"P0_425" => typeof(double).FullName!,
			"PACKPRESS" => typeof(double).FullName!,
			"PC" => typeof(double).FullName!,
			"PC_BECK" => typeof(double).FullName!,
			"PC_DSEM" => typeof(double).FullName!,
			"PEN1" => typeof(double).FullName!,
			"PEN2" => typeof(double).FullName!,
			"PEN3" => typeof(double).FullName!,
			"PEN4" => typeof(double).FullName!,
			"PEN5" => typeof(double).FullName!,
			"PEN6" => typeof(double).FullName!,
			"PENBEG" => typeof(double).FullName!,
			"PENDEPTH" => typeof(double).FullName!,
			"PENETR" => typeof(double).FullName!,
			"PENETR1" => typeof(double).FullName!,
			"PENETR2" => typeof(double).FullName!,
			"PENETR3" => typeof(double).FullName!,
			"PENETR4" => typeof(double).FullName!,
			"PENETR5" => typeof(double).FullName!,
			"PENETR6" => typeof(double).FullName!,
			"PENMAIN" => typeof(double).FullName!,
			"PER" => typeof(int).FullName!,
			"PERCP" => typeof(double).FullName!,
			"PFINES" => typeof(double).FullName!,
			"PG" => typeof(double).FullName!,
			"PH" => typeof(double).FullName!,
			"PHI" => typeof(double).FullName!,
			"PHI_PK_SH" => typeof(double).FullName!,
			"PHI_RES_SH" => typeof(double).FullName!,
			"PLEQ_BOU" => typeof(double).FullName!,
			"PLEQ_CLAY" => typeof(double).FullName!,
			"PLEQ_COB" => typeof(double).FullName!,
			"PLEQ_GRCO" => typeof(double).FullName!,
			"PLEQ_GRFI" => typeof(double).FullName!,
			"PLEQ_GRME" => typeof(double).FullName!,
			"PLEQ_SDCO" => typeof(double).FullName!,
			"PLEQ_SDFI" => typeof(double).FullName!,
			"PLEQ_SDME" => typeof(double).FullName!,
			"PLEQ_STCO" => typeof(double).FullName!,
			"PLEQ_STFI" => typeof(double).FullName!,
			"PLEQ_STME" => typeof(double).FullName!,
			"PREDEPTH" => typeof(double).FullName!,
			"PRESSURE" => typeof(double).FullName!,
			"PSZ" => typeof(double).FullName!,
			"PV" => typeof(double).FullName!,
			"QNET" => typeof(double).FullName!,
			"QTBAR" => typeof(double).FullName!,
			"R" => typeof(double).FullName!,
			"R_AW" => typeof(double).FullName!,
			"R1" => typeof(double).FullName!,
			"R2" => typeof(double).FullName!,
			"R3" => typeof(double).FullName!,
			"R4" => typeof(double).FullName!,
			"R5" => typeof(double).FullName!,
			"READING" => typeof(double).FullName!,
			"RECID" => typeof(int).FullName!,
			"RESIDUALC" => typeof(double).FullName!,
			"RESTWL" => typeof(double).FullName!,
			"RETFLUSH" => typeof(double).FullName!,
			"RHO_BULK" => typeof(double).FullName!,
			"RHO_DRY" => typeof(double).FullName!,
			"RHO_SAT" => typeof(double).FullName!,
			"RHOW" => typeof(double).FullName!,
			"RM1" => typeof(double).FullName!,
			"RM2" => typeof(double).FullName!,
			"RM3" => typeof(double).FullName!,
			"ROH" => typeof(double).FullName!,
			"ROS" => typeof(double).FullName!,
			"ROS_POS" => typeof(double).FullName!,
			"ROS_SHR" => typeof(double).FullName!,
			"ROT_SPEED" => typeof(double).FullName!,
			"ROTANGLE" => typeof(double).FullName!,
			"RPHI" => typeof(double).FullName!,
			"RQD" => typeof(double).FullName!,
			"RR" => typeof(double).FullName!,
			"RR_CR" => typeof(double).FullName!,
			"RTN" => typeof(int).FullName!,
			"RWL" => typeof(double).FullName!,
			"S0_PERC" => typeof(double).FullName!,
			"SA" => typeof(double).FullName!,
			"SACH" => typeof(double).FullName!,
			"SACO" => typeof(double).FullName!,
			"SAMPBAR" => typeof(double).FullName!,
			"SAMPDIAM" => typeof(double).FullName!,
			"SAMPTEMP" => typeof(double).FullName!,
			"SAND" => typeof(double).FullName!,
			"SAPB" => typeof(double).FullName!,
			"SARE" => typeof(double).FullName!,
			"SAV" => typeof(double).FullName!,
			"SC" => typeof(double).FullName!,
			"SCHHARD" => typeof(int).FullName!,
			"SDI" => typeof(double).FullName!,
			"SG" => typeof(double).FullName!,
			"SHEARSTR" => typeof(double).FullName!,
			"SI" => typeof(double).FullName!,
			"SIGM_C_AVG" => typeof(double).FullName!,
			"SIGM_C_AX" => typeof(double).FullName!,
			"SIGM_C_AX1" => typeof(double).FullName!,
			"SIGM_C_AX2" => typeof(double).FullName!,
			"SIGM_C_AX3" => typeof(double).FullName!,
			"SIGM_C_DV" => typeof(double).FullName!,
			"SIGM_C_DV1" => typeof(double).FullName!,
			"SIGM_C_DV2" => typeof(double).FullName!,
			"SIGM_C_DV3" => typeof(double).FullName!,
			"SIGM_C_IS" => typeof(double).FullName!,
			"SIGM_C_IS1" => typeof(double).FullName!,
			"SIGM_C_IS2" => typeof(double).FullName!,
			"SIGM_C_IS3" => typeof(double).FullName!,
			"SIGM_CONF" => typeof(double).FullName!,
			"SIGM_NORM" => typeof(double).FullName!,
			"SILT" => typeof(double).FullName!,
			"SIR" => typeof(double).FullName!,
			"SM" => typeof(double).FullName!,
			"SMC" => typeof(double).FullName!,
			"SMPDATE" => typeof(DateTime).FullName!,
			"SMPDESCD" => typeof(DateTime).FullName!,
			"SMPLENGTH" => typeof(double).FullName!,
			"SNDID" => typeof(int).FullName!,
			"SO4_ACID" => typeof(double).FullName!,
			"SO4_WTR" => typeof(double).FullName!,
			"SPR" => typeof(double).FullName!,
			"SR" => typeof(double).FullName!,
			"SRB" => typeof(double).FullName!,
			"STATWLEVEL" => typeof(double).FullName!,
			"STRIKE" => typeof(double).FullName!,
			"SWP" => typeof(double).FullName!,
			"SYMBOLCOL" => typeof(int).FullName!,
			"SYMBOLNO" => typeof(int).FullName!,
			"SYMBOLSIZ" => typeof(double).FullName!,
			"TAU_AV_CYC" => typeof(double).FullName!,
			"TAU_CY_CYC" => typeof(double).FullName!,
			"TAU_MAX" => typeof(double).FullName!,
			"TAU_PC_CYC" => typeof(double).FullName!,
			"TAU_PEAK" => typeof(double).FullName!,
			"TAU_RES" => typeof(double).FullName!,
			"TAV_CU_CYC" => typeof(double).FullName!,
			"TC" => typeof(double).FullName!,
			"TC_REM" => typeof(double).FullName!,
			"TCY_CU_CYC" => typeof(double).FullName!,
			"TES" => typeof(double).FullName!,
			"TESTBOT" => typeof(double).FullName!,
			"TESTCAS" => typeof(double).FullName!,
			"TESTDPTH" => typeof(double).FullName!,
			"TESTLENGTH" => typeof(double).FullName!,
			"TESTTOP" => typeof(double).FullName!,
			"TIDE" => typeof(double).FullName!,
			"TIME_T" => typeof(double).FullName!,
			"TIME1" => typeof(double).FullName!,
			"TIME2" => typeof(double).FullName!,
			"TIMEDIFF" => typeof(double).FullName!,
			"TINID" => typeof(int).FullName!,
			"TNO" => typeof(int).FullName!,
			"TORQUE" => typeof(double).FullName!,
			"TOURID" => typeof(int).FullName!,
			"TPC_CU_CYC" => typeof(double).FullName!,
			"TR" => typeof(double).FullName!,
			"TTAKEN" => typeof(double).FullName!,
			"U0" => typeof(double).FullName!,
			"U10" => typeof(double).FullName!,
			"U1BHE" => typeof(double).FullName!,
			"U1BHS" => typeof(double).FullName!,
			"U1E" => typeof(double).FullName!,
			"U1EX" => typeof(double).FullName!,
			"U1S" => typeof(double).FullName!,
			"U20" => typeof(double).FullName!,
			"U2BHE" => typeof(double).FullName!,
			"U2BHS" => typeof(double).FullName!,
			"U2E" => typeof(double).FullName!,
			"U2EX" => typeof(double).FullName!,
			"U2S" => typeof(double).FullName!,
			"UCS" => typeof(double).FullName!,
			"UCS_BEST" => typeof(double).FullName!,
			"UCS_CF" => typeof(double).FullName!,
			"UCS_HIGH" => typeof(double).FullName!,
			"UCS_LOW" => typeof(double).FullName!,
			"UEX" => typeof(double).FullName!,
			"UEX_CYC" => typeof(double).FullName!,
			"UEX_POS" => typeof(double).FullName!,
			"UEX_SH" => typeof(double).FullName!,
			"UHYD" => typeof(double).FullName!,
			"UM1" => typeof(double).FullName!,
			"UM2" => typeof(double).FullName!,
			"UM3" => typeof(double).FullName!,
			"UNITMLINER" => typeof(double).FullName!,
			"UW" => typeof(double).FullName!,
			"UW_SC" => typeof(double).FullName!,
			"UWDRY" => typeof(double).FullName!,
			"UWDRYMAX" => typeof(double).FullName!,
			"UWDRYMAX1" => typeof(double).FullName!,
			"UWDRYMAX2" => typeof(double).FullName!,
			"UWDRYMAX3" => typeof(double).FullName!,
			"UWDRYMIN" => typeof(double).FullName!,
			"UWDRYMIN1" => typeof(double).FullName!,
			"UWDRYMIN2" => typeof(double).FullName!,
			"UWDRYMIN3" => typeof(double).FullName!,
			"UWDRYWC" => typeof(double).FullName!,
			"UWSUB" => typeof(double).FullName!,
			"UWSUBWC" => typeof(double).FullName!,
			"UWWATER" => typeof(double).FullName!,
			"UWWC" => typeof(double).FullName!,
			"V" => typeof(double).FullName!,
			"V_SHEARWAV" => typeof(double).FullName!,
			"V_TH" => typeof(double).FullName!,
			"VFBEG" => typeof(double).FullName!,
			"VFEND" => typeof(double).FullName!,
			"VFWIDE" => typeof(double).FullName!,
			"VK" => typeof(double).FullName!,
			"VL" => typeof(double).FullName!,
			"VOLUME" => typeof(double).FullName!,
			"VS_ANISO_C" => typeof(double).FullName!,
			"VW_T" => typeof(double).FullName!,
			"W" => typeof(double).FullName!,
			"WA" => typeof(double).FullName!,
			"WAM" => typeof(double).FullName!,
			"WATERDEPTH" => typeof(double).FullName!,
			"WAV" => typeof(double).FullName!,
			"WD_ASMEAS" => typeof(double).FullName!,
			"WD_CP_AM" => typeof(double).FullName!,
			"WD_CP_RD" => typeof(double).FullName!,
			"WD_CTD_AM" => typeof(double).FullName!,
			"WD_CTD_RD" => typeof(double).FullName!,
			"WD_DS_AM" => typeof(double).FullName!,
			"WD_DS_RD" => typeof(double).FullName!,
			"WD_ES_AM" => typeof(double).FullName!,
			"WD_ES_RD" => typeof(double).FullName!,
			"WD_REDUCED" => typeof(double).FullName!,
			"WD_SL_AM" => typeof(double).FullName!,
			"WD_SL_RD" => typeof(double).FullName!,
			"WD_USBL_AM" => typeof(double).FullName!,
			"WD_USBL_RD" => typeof(double).FullName!,
			"WDSTGW" => typeof(double).FullName!,
			"WDTGW" => typeof(DateTime).FullName!,
			"WELLSCRN" => typeof(double).FullName!,
			"WF" => typeof(double).FullName!,
			"WHEAD" => typeof(double).FullName!,
			"WI1" => typeof(double).FullName!,
			"WI2" => typeof(double).FullName!,
			"WL" => typeof(double).FullName!,
			"WLENCOUNT" => typeof(double).FullName!,
			"WLEND" => typeof(double).FullName!,
			"WLFELLTO" => typeof(double).FullName!,
			"WLM_CONE" => typeof(double).FullName!,
			"WLM_CTD" => typeof(double).FullName!,
			"WLM_DRILL" => typeof(double).FullName!,
			"WLM_ECHO" => typeof(double).FullName!,
			"WLM_PARO" => typeof(double).FullName!,
			"WLM_SOUND" => typeof(double).FullName!,
			"WLM_USBL" => typeof(double).FullName!,
			"WLNAR" => typeof(double).FullName!,
			"WLR_BATH" => typeof(double).FullName!,
			"WLR_CONE" => typeof(double).FullName!,
			"WLR_CTD" => typeof(double).FullName!,
			"WLR_DRILL" => typeof(double).FullName!,
			"WLR_ECHO" => typeof(double).FullName!,
			"WLR_PARO" => typeof(double).FullName!,
			"WLR_SOUND" => typeof(double).FullName!,
			"WLR_USBL" => typeof(double).FullName!,
			"WLROSETO" => typeof(double).FullName!,
			"WLSECASING" => typeof(double).FullName!,
			"WLSTART" => typeof(double).FullName!,
			"WNAR" => typeof(double).FullName!,
			"WP" => typeof(double).FullName!,
			"WPNAR" => typeof(double).FullName!,
			"WS" => typeof(double).FullName!,
			"XCOORD" => typeof(double).FullName!,
			"XCOORDP" => typeof(double).FullName!,
			"YCOORD" => typeof(double).FullName!,
			"YCOORDP" => typeof(double).FullName!,
			"YSR" => typeof(double).FullName!,
			"ZCOORDB" => typeof(double).FullName!,
			"ZCOORDE" => typeof(double).FullName!,
			"ZLDFS" => typeof(double).FullName!,
			"ZLDQC" => typeof(double).FullName!,
			"ZLDU2" => typeof(double).FullName!,
			"ZLFS" => typeof(double).FullName!,
			"ZLQC" => typeof(double).FullName!,
			"ZLU2" => typeof(double).FullName!,
			_ => string.Empty,
		};
	}

	public string GetValue(Location values, string fieldName) {
		// A field name not handled here returns an empty string and does not consult
		// DefaultValues, so a default configured for such a field is never used. Many G1GENINF
		// fields fall into this case. XCOORDP and YCOORDP read the same coordinates as XCOORD and
		// YCOORD. For example, a location whose XCoordinate is null gets the XCOORD default. A
		// SHORTNAME of "   " also takes the default instead of being truncated.
		return fieldName switch {
			"LOCID" => values.ID.IsEmpty() ? GetDefaultValue(fieldName) : values.ID.Value,
			"XCOORD" => values.XCoordinate is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.XCoordinate),
			"YCOORD" => values.YCoordinate is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.YCoordinate),
			"EPSG" => GetBestMatchingCoordinateSystem(values, fieldName),
			"XCOORDP" => values.XCoordinate is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.XCoordinate),
			"YCOORDP" => values.YCoordinate is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.YCoordinate),
			"XYDATUM" => "WGS84",
			"ZDATUM" => "GS",
			"UTMZONE" => "11N",
			"PROJECTION" => "UTM",
			"ZCOORDB" => values.ZCoordinateB is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.ZCoordinateB),
			"ZCOORDE" => values.ZCoordinateE is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.ZCoordinateE),
			"SHORTNAME" => string.IsNullOrWhiteSpace(values.ShortName) ? GetDefaultValue(fieldName) : GetShortName(values.ShortName),
			"LONGNAME" => string.IsNullOrWhiteSpace(values.LongName) ? GetDefaultValue(fieldName) : values.LongName,
			"REPORTNO" => string.IsNullOrWhiteSpace(values.ReportNumber) ? GetDefaultValue(fieldName) : values.ReportNumber,
			"AUTHOR" => string.IsNullOrWhiteSpace(values.Author) ? GetDefaultValue(fieldName) : values.Author,
			"AUTHORDATE" => values.AuthorDate is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDateString(values.AuthorDate),
			"PROJTITLE" => string.IsNullOrWhiteSpace(values.ProjectTitle) ? GetDefaultValue(fieldName) : values.ProjectTitle,
			"PROJNAME" => string.IsNullOrWhiteSpace(values.ProjectName) ? GetDefaultValue(fieldName) : values.ProjectName,
			"COUNTRY" => string.IsNullOrWhiteSpace(values.Country) ? GetDefaultValue(fieldName) : values.Country,
			"PROJMAN" => string.IsNullOrWhiteSpace(values.ProjectManager) ? GetDefaultValue(fieldName) : values.ProjectManager,
			"CITY" => string.IsNullOrWhiteSpace(values.City) ? GetDefaultValue(fieldName) : values.City,
			"LOCAREA" => string.IsNullOrWhiteSpace(values.LocationArea) ? GetDefaultValue(fieldName) : values.LocationArea,
			"INVMETHOD" => GetDrillingMethod(values, fieldName),
			"DRILLCOMP" => string.IsNullOrWhiteSpace(values.DrillingCompany) ? GetDefaultValue(fieldName) : values.DrillingCompany,
			"BOREQP" => string.IsNullOrWhiteSpace(values.DrillingRigType) ? GetDefaultValue(fieldName) : values.DrillingRigType,
			"DRILLDATEF" => values.DrillingStartDate is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDateString(values.DrillingStartDate),
			"DRILLDATET" => values.DrillingEndDate is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDateString(values.DrillingEndDate),
			"BORDIAMETR" => values.BoreholeDiameter is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.BoreholeDiameter),
			"LOCDESC" => string.IsNullOrWhiteSpace(values.Description) ? GetDefaultValue(fieldName) : values.Description,
			"STATWLEVEL" => values.StaticWaterLevel is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.StaticWaterLevel),
			"CPTARATIO" => values.CPTRatio is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.CPTRatio),
			"LOGGER" => string.IsNullOrWhiteSpace(values.Logger) ? GetDefaultValue(fieldName) : values.Logger,
			"IWATERL" => values.InitialWaterLevel is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.InitialWaterLevel),
			"STATNUMB" => string.IsNullOrWhiteSpace(values.StationNumber) ? GetDefaultValue(fieldName) : values.StationNumber,
			"CPTFNAME" => string.IsNullOrWhiteSpace(values.CPTAsciiFileName) ? GetDefaultValue(fieldName) : values.CPTAsciiFileName,
			"LAWATERL" => values.LiquefactionWaterLevel is null ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.LiquefactionWaterLevel),
			"CPTPATH" => string.IsNullOrWhiteSpace(values.CPTAsciiFilesPath) ? GetDefaultValue(fieldName) : values.CPTAsciiFilesPath,
			"CPTPROCESS" => string.IsNullOrWhiteSpace(values.CPTProcessedFilesPath) ? GetDefaultValue(fieldName) : values.CPTProcessedFilesPath,
			"DRILLER" => string.IsNullOrWhiteSpace(values.Driller) ? GetDefaultValue(fieldName) : values.Driller,
			"GEODINGUID" => GetDefaultValue(fieldName),
			_ => string.Empty,
		};
	}

	/// <summary>
	/// Shared fallback for every field that has no usable source value. GEODINGUID is handled first
	/// so that it never takes a configured default. Every other field uses the user's DefaultValues
	/// entry, or an empty string when there is none.
	/// </summary>
	private string GetDefaultValue(string fieldName) {
		// Each call returns a different GUID string. Calling GetValue twice for GEODINGUID on the
		// same location therefore yields two different identifiers, so callers that need one
		// stable value must keep the first result.
		if (fieldName == "GEODINGUID") {
			// Unique identifier needs to be unique regardless of what was set for the default value
			return ConversionHelper.NewGuidBraceString();
		}

		// The lookup cannot throw for a missing key. An unconfigured field yields an empty string,
		// which GetValue then passes on as the field's text.
		return Map.DefaultValues.TryGetValue(fieldName, out var defaultValue) ? defaultValue : string.Empty;
	}
}
