/*
 * Builds an error object from a numeric code and a message chosen for that code. The constructor
 * fills a table that maps each known code to a message. Each message comes from
 * StringLookup.IOvjMKAYsD0, from Global.Languages.GetValue, or from two looked-up fragments with
 * the caller's description placed between them. The code and the chosen message are stored once in
 * read-only fields. Two properties and ToString expose them.
 */
using System.Collections.Generic;
using StringTables;

namespace SybeTo.Models.Errors
{
    /// <summary>
    /// Immutable pairing of an error code with its message text, both fixed when the constructor
    /// finishes.
    /// </summary>
    public class Error
    {

        /// <summary>
        /// Holds the code exactly as passed in, even when it has no entry in the table.
        /// </summary>
        private readonly int errorCode;
        /// <summary>
        /// Holds the message found for the code, with the caller's description already merged into
        /// it.
        /// </summary>
        private readonly string errorDescription;

        /// <summary>
        /// The description only matters for entries that splice it into their text; entries built
        /// from a single lookup ignore it. When it is left at the default empty string, a spliced
        /// entry becomes just its two fragments joined. A null description is also concatenated as
        /// empty text, so it does not throw here. For example, new Error(3003, "x") yields the
        /// first fragment, then "x", then the second fragment.
        /// </summary>
        public Error(int erCode, string _description = "")
        {
            // The table is rebuilt and every entry is evaluated on each construction, whatever
            // code is requested. So all the StringLookup.IOvjMKAYsD0 calls and the
            // Global.Languages.GetValue calls for 3045–3050 run every time, and Global.Languages
            // must be usable even for unrelated codes. Entry 3047 differs from the other spliced
            // entries: it puts a localized value first, then a looked-up separator, then the
            // description at the end. The description also lands at the end for 1000 and 1005
            // style entries only when the second fragment is empty, which cannot be known from
            // here.
            Dictionary<int, string> dictionary = new Dictionary<int, string>
    {
        { 1000, StringLookup.IOvjMKAYsD0(843239766 ^ 843292082) + _description + StringLookup.IOvjMKAYsD0(unchecked(-2007298399 - 1374859754) ^ 912810129) },
        { 1001, StringLookup.IOvjMKAYsD0(1446416851 ^ 1446501605) },
        { 1002, StringLookup.IOvjMKAYsD0(~469926413 ^ -470011776) },
        { 1003, StringLookup.IOvjMKAYsD0(unchecked(-1277299663 + -877014821) ^ 2140571828) },
        { 1004, StringLookup.IOvjMKAYsD0(-1395782619 ^ -1395703331) },
        { 1005, StringLookup.IOvjMKAYsD0(1249555857 ^ 1249639349) + _description + StringLookup.IOvjMKAYsD0(unchecked(-(-2020847648)) ^ 2020838406) },
        { 1006, StringLookup.IOvjMKAYsD0(-827934531 ^ -827853113) + _description + StringLookup.IOvjMKAYsD0(196146255 >> 2 ^ 49021237) },
        { 1007, StringLookup.IOvjMKAYsD0(175369804 << 5 ^ 1316783930) },
        { 1008, StringLookup.IOvjMKAYsD0(unchecked(-1260037456 - -309276540) ^ -950680262) },
        { 1009, StringLookup.IOvjMKAYsD0(813463797 ^ 813512597) + _description + StringLookup.IOvjMKAYsD0(1705138277 >> 1 ^ 852561940) },
        { 1010, StringLookup.IOvjMKAYsD0(89270941 << 5 ^ -1438376918) + _description + StringLookup.IOvjMKAYsD0(unchecked(1568150702 - 2100543571) ^ -532387715) },
        { 1011, StringLookup.IOvjMKAYsD0(-284048812 ^ -284127774) + _description + StringLookup.IOvjMKAYsD0(1249555857 ^ 1249544631) },
        { 2000, StringLookup.IOvjMKAYsD0(unchecked(-1834659091 + 271421854) ^ -1563186305) + _description + StringLookup.IOvjMKAYsD0(-284048812 ^ -284033422) },
        { 2001, StringLookup.IOvjMKAYsD0(~-1389224760 ^ 1389146995) + _description + StringLookup.IOvjMKAYsD0(853068407 ^ 853079633) },
        { 2002, StringLookup.IOvjMKAYsD0(-1154230560 ^ -1154316692) + _description + StringLookup.IOvjMKAYsD0(995282391 ^ 995291633) },
        { 2003, StringLookup.IOvjMKAYsD0(681413907 ^ 928908260 ^ 532864573) + _description + StringLookup.IOvjMKAYsD0(unchecked(758675675 + 475303490) ^ 1233992507) },
        { 2004, StringLookup.IOvjMKAYsD0(365469699 ^ -909175447 ^ -603528102) + _description + StringLookup.IOvjMKAYsD0(1446416851 ^ 1446424053) },
        { 2005, StringLookup.IOvjMKAYsD0(-1086845381 ^ -1086759073) + _description + StringLookup.IOvjMKAYsD0(-1864206246 ^ -1864219524) },
        { 2006, StringLookup.IOvjMKAYsD0(~59217589 ^ -59164438) + _description + StringLookup.IOvjMKAYsD0(unchecked(-(-1444036794)) ^ 1444052124) },
        { 3000, StringLookup.IOvjMKAYsD0(995282391 ^ 995336155) },
        { 3001, StringLookup.IOvjMKAYsD0(unchecked(-1260037456 - -309276540) ^ -950675340) },
        { 3002, StringLookup.IOvjMKAYsD0(unchecked(-(-1444036794)) ^ 1444090788) },
        { 3003, StringLookup.IOvjMKAYsD0(-423702195 ^ -423656727) + _description + StringLookup.IOvjMKAYsD0(-94800373 ^ -94886405) },
        { 3004, StringLookup.IOvjMKAYsD0(~1248042971 ^ -1247988698) },
        { 3005, StringLookup.IOvjMKAYsD0(142615867 ^ 142700913) },
        { 3006, StringLookup.IOvjMKAYsD0(~561659693 ^ -561736680) },
        { 3007, StringLookup.IOvjMKAYsD0(~561659693 ^ -561736218) },
        { 3008, StringLookup.IOvjMKAYsD0(474778780 ^ 474863924) + _description + StringLookup.IOvjMKAYsD0(unchecked(-2131547395 + -1376920342) ^ 786512833) },
        { 3009, StringLookup.IOvjMKAYsD0(-94800373 ^ -94886951) },
        { 3010, StringLookup.IOvjMKAYsD0(-1984748713 ^ -1984793315) },
        { 3011, StringLookup.IOvjMKAYsD0(1355775761 ^ 1355688371) },
        { 3012, StringLookup.IOvjMKAYsD0(unchecked(1568150702 - 2100543571) ^ -532348231) },
        { 3013, StringLookup.IOvjMKAYsD0(-1922343753 ^ -1016960279 ^ 1309172066) },
        { 3014, StringLookup.IOvjMKAYsD0(1400534611 ^ 1400578347) },
        { 3015, StringLookup.IOvjMKAYsD0(unchecked(593429644 - 675774182) ^ -82390526) },
        { 3016, StringLookup.IOvjMKAYsD0(142615867 ^ 142703905) },
        { 3017, StringLookup.IOvjMKAYsD0(9775188 ^ 9728010) },
        { 3018, StringLookup.IOvjMKAYsD0(-423702195 ^ -423654919) },
        { 3019, StringLookup.IOvjMKAYsD0(-1769451729 ^ -1769400353) + _description + StringLookup.IOvjMKAYsD0(unchecked(854026682 + 681307975) ^ 1535337767) },
        { 3020, StringLookup.IOvjMKAYsD0(142615867 ^ 142703631) + _description + StringLookup.IOvjMKAYsD0(2117225506 ^ 2117234692) },
        { 3021, StringLookup.IOvjMKAYsD0(89270941 << 5 ^ -1438381314) + _description + StringLookup.IOvjMKAYsD0(unchecked(-742783124 - -480848926) ^ -261943380) },
        { 3022, StringLookup.IOvjMKAYsD0(1446416851 ^ 1446496337) },
        { 3023, StringLookup.IOvjMKAYsD0(100972027 ^ 101052201) + _description + StringLookup.IOvjMKAYsD0(-1961322644 ^ -1961317558) },
        { 3024, StringLookup.IOvjMKAYsD0(1081455996 ^ 1081405048) },
        { 3025, StringLookup.IOvjMKAYsD0(386623063 >> 4 ^ 24243497) + _description + StringLookup.IOvjMKAYsD0(unchecked(-(-362971669)) ^ 363059597) },
        { 3026, StringLookup.IOvjMKAYsD0(unchecked(-2131547395 + -1376920342) ^ 786455627) },
        { 3027, StringLookup.IOvjMKAYsD0(unchecked(786109204 + -928070611) ^ -142046029) },
        { 3028, StringLookup.IOvjMKAYsD0(unchecked(-(-1787835752)) ^ 1787914568) },
        { 3029, StringLookup.IOvjMKAYsD0(1966508442 ^ 1966593524) },
        { 3030, StringLookup.IOvjMKAYsD0(unchecked(-742783124 - -480848926) ^ -261984616) + _description + StringLookup.IOvjMKAYsD0(393205975 >> 5 ^ 12272352) },
        { 3031, StringLookup.IOvjMKAYsD0(unchecked(-(-2020847648)) ^ 2020797808) + _description + StringLookup.IOvjMKAYsD0(365469699 ^ -909175447 ^ -603485876) },
        { 3032, StringLookup.IOvjMKAYsD0(unchecked(593429644 - 675774182) ^ -82388952) + _description + StringLookup.IOvjMKAYsD0(1455472782 ^ 1455488168) },
        { 3034, StringLookup.IOvjMKAYsD0(unchecked(-(-362971669)) ^ 363061201) + _description + StringLookup.IOvjMKAYsD0(837177265 ^ 837186455) },
        { 3035, StringLookup.IOvjMKAYsD0(1081455996 ^ 1081403520) + _description + StringLookup.IOvjMKAYsD0(-1864206246 ^ -1864219524) },
        { 3036, StringLookup.IOvjMKAYsD0(2117225506 ^ 2117276164) + _description + StringLookup.IOvjMKAYsD0(1958612777 ^ 1958621967) },
        { 3037, StringLookup.IOvjMKAYsD0(365469699 ^ -909175447 ^ -603526384) },
        { 3038, StringLookup.IOvjMKAYsD0(1769635234 ^ 1769677468) + _description + StringLookup.IOvjMKAYsD0(995282391 ^ 995291633) },
        { 3039, StringLookup.IOvjMKAYsD0(1954445305 ^ -1080007800 ^ -874558479) + _description + StringLookup.IOvjMKAYsD0(592037033 ^ 592050319) },
        { 3040, StringLookup.IOvjMKAYsD0(1084454548 >> 1 ^ 542172390) },
        { 3041, StringLookup.IOvjMKAYsD0(-1086845381 ^ -1086762513) },
        { 3042, StringLookup.IOvjMKAYsD0(1958612777 ^ 1958703017) },
        { 3043, StringLookup.IOvjMKAYsD0(-2008220175 ^ -2008179455) + _description + StringLookup.IOvjMKAYsD0(1249555857 ^ 1249544631) },
        { 3044, StringLookup.IOvjMKAYsD0(-697979122 ^ -698036712) },
        { 3045, Global.Languages.GetValue(StringLookup.IOvjMKAYsD0(-1110723829 ^ -1110781285)) },
        { 3046, Global.Languages.GetValue(StringLookup.IOvjMKAYsD0(unchecked(-1834659091 + 271421854) ^ -1563196097)) },
        { 3047, Global.Languages.GetValue(StringLookup.IOvjMKAYsD0(unchecked(-(2084325863)) ^ -2084382783)) + StringLookup.IOvjMKAYsD0(-329514042 ^ -329424326) + _description },
        { 3048, Global.Languages.GetValue(StringLookup.IOvjMKAYsD0(-1395926524 ^ -1396000766)) },
        { 3049, Global.Languages.GetValue(StringLookup.IOvjMKAYsD0(-827934531 ^ -827860329)) },
        { 3050, Global.Languages.GetValue(StringLookup.IOvjMKAYsD0(2117225506 ^ 2117283436)) },
        { 3051, StringLookup.IOvjMKAYsD0(1326238120 ^ 1326296026) },
        { 3052, StringLookup.IOvjMKAYsD0(-329514042 ^ -329424682) },
        { 3053, StringLookup.IOvjMKAYsD0(142615867 ^ 142689927) },
        { 3054, StringLookup.IOvjMKAYsD0(-1110723829 ^ -1110780141) },
        { 3055, StringLookup.IOvjMKAYsD0(-1258338699 ^ -1258413513) + _description + StringLookup.IOvjMKAYsD0(unchecked(-(-1444036794)) ^ 1444095198) },
        { 3056, StringLookup.IOvjMKAYsD0(unchecked(-2131547395 + -1376920342) ^ 786457435) },
        { 5000, StringLookup.IOvjMKAYsD0(1310155177 ^ 1310065895) + _description + StringLookup.IOvjMKAYsD0(-1306808263 ^ -1306817505) },
        { 5001, StringLookup.IOvjMKAYsD0(1054912713 << 4 ^ -301307600) + _description + StringLookup.IOvjMKAYsD0(1138027329 << 3 ^ 514287150) },
        { 5002, StringLookup.IOvjMKAYsD0(unchecked(-(-1787835752)) ^ 1787908276) + _description + StringLookup.IOvjMKAYsD0(9775188 ^ 9770098) },
        { 6000, StringLookup.IOvjMKAYsD0(1081455996 ^ 1081398096) + _description + StringLookup.IOvjMKAYsD0(-1258338699 ^ -1258325421) },
        { 6001, StringLookup.IOvjMKAYsD0(-1283045146 ^ -1282986362) },
        { 9999, StringLookup.IOvjMKAYsD0(-1185347791 ^ -1185390151) }
    };
    // The code is assigned before the lookup, but if the lookup below throws, the partly built
    // object never reaches the caller.
    errorCode = erCode;
            // Dictionary's indexer throws KeyNotFoundException for any code missing from the
            // table. Examples are codes between the listed groups, such as 1012, 4000 or 3033.
            // Callers must pass a code that appears above.
            errorDescription = dictionary[erCode];
        }

        /// <summary>
        /// Read-only view of the stored code.
        /// </summary>
        public int error => errorCode;

        /// <summary>
        /// Read-only view of the message resolved at construction. It does not change if
        /// Global.Languages changes later.
        /// </summary>
        public string description => errorDescription;

        /// <summary>
        /// Renders the error through a format string from StringLookup.IOvjMKAYsD0. The code is
        /// passed as argument {0} and the message as argument {1}.
        /// </summary>
        public override string ToString()
        {
            return string.Format(StringLookup.IOvjMKAYsD0(-399071389 ^ 761454010 ^ -984269809), error, description);
        }
    }
}
