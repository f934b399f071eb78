/*
 * Names every selectable icon as a member of one enum and ties each member, through its attribute,
 * to a glyph code point and a FaFamily value of Brands, Regular or Solid. The integer values hold
 * no glyph data. They are implicit, start at 0 with None and rise by one per member in declaration
 * order, while the attribute arguments hold everything that belongs to the glyph. Members come in
 * two blocks: the Brands icons first, then the Solid and Regular icons mixed together, where an
 * icon offered in both styles appears as a _Regular and a _Solid member with one code point. Two
 * members pass three extra attribute arguments, and the last three members are aliases that reuse
 * the values of three solid chevrons.
 */
using System.Windows;
using System.Windows.Controls;
namespace Surpass.Common.Wpf.Controls
{
    /// <summary>
    /// No underlying type is given, so the enum is backed by int. The 2028 members before the
    /// aliases hold the values 0 to 2027 in the order written, so each member's number depends on
    /// everything declared above it. A value kept as a number, for example in saved settings or an
    /// int binding, points at a different icon once a member is added or removed higher up. A value
    /// kept by name survives such an edit as long as the name itself stays.
    /// </summary>
    public enum FaIcon
    {
        /// <summary>
        /// None is value 0 and so equals default(FaIcon): a field, property or array slot of this
        /// type that is never assigned reads as None. It is the only member whose code point is 0;
        /// every other code point in the list is at least 0x21. Its family argument is Regular even
        /// though no glyph goes with it, so the family of None says nothing about a style.
        /// </summary>
        [FaIcon(0, FaFamily.Regular)] None,

        /// <summary>
        /// The brand block covers the values 1 (this member) to 472, and every member in it passes
        /// FaFamily.Brands and ends in _Brands. The suffix and the family argument are kept in step
        /// by hand only: the compiler accepts a _Brands name with a Solid attribute, so when a
        /// member is added or edited, both must be changed together. C# identifiers cannot start
        /// with a digit, which is why this name and the next carry a leading underscore.
        /// </summary>
        [FaIcon(0xe080, FaFamily.Brands)] _42Group_Brands,

        /// <summary>
        /// Parsing by name needs the underscore too. Enum.Parse with "_500px_Brands" gives value 2,
        /// while "500px_Brands" throws an ArgumentException. The same holds later for _0_Solid
        /// through _9_Solid, so any text that names these icons, in XAML or in stored settings, has
        /// to spell the underscore as part of the name.
        /// </summary>
        [FaIcon(0xf26e, FaFamily.Brands)] _500px_Brands,

        /// <summary>
        /// Code points do not follow the member order. This member is 0xf368 and the next is
        /// 0xf369, but two entries on, the code point falls back to 0xf170. No member's code point
        /// can be computed from its neighbours or from its enum value, so each attribute states its
        /// own. Moving a member within the list changes its value but never its glyph.
        /// </summary>
        [FaIcon(0xf368, FaFamily.Brands)] AccessibleIcon_Brands,

        [FaIcon(0xf369, FaFamily.Brands)] Accusoft_Brands,

        [FaIcon(0xf170, FaFamily.Brands)] Adn_Brands,

        [FaIcon(0xf36a, FaFamily.Brands)] Adversal_Brands,

        [FaIcon(0xf36b, FaFamily.Brands)] Affiliatetheme_Brands,

        [FaIcon(0xf834, FaFamily.Brands)] Airbnb_Brands,

        [FaIcon(0xf36c, FaFamily.Brands)] Algolia_Brands,

        [FaIcon(0xf642, FaFamily.Brands)] Alipay_Brands,

        /// <summary>
        /// Members whose names share a stem are separate glyphs with unrelated code points, not
        /// variants of one glyph. This one is 0xf270 (value 11), and the next, a longer name on the
        /// same stem, is 0xf42c (value 12). Swapping the two attributes would still compile and
        /// would only show up as the wrong picture on screen.
        /// </summary>
        [FaIcon(0xf270, FaFamily.Brands)] Amazon_Brands,

        /// <summary>
        /// This member (0xf42c, value 12) and its Cc-prefixed form at value 53 (0xf42d) sit on
        /// neighbouring code points but forty-one values apart. The same holds for the Pay-suffixed
        /// member at value 22 (0xf415) and its Cc form at value 55 (0xf416). Code point neighbours
        /// and value neighbours are unrelated throughout the file.
        /// </summary>
        [FaIcon(0xf42c, FaFamily.Brands)] AmazonPay_Brands,

        [FaIcon(0xf36d, FaFamily.Brands)] Amilia_Brands,

        [FaIcon(0xf17b, FaFamily.Brands)] Android_Brands,

        [FaIcon(0xf209, FaFamily.Brands)] Angellist_Brands,

        [FaIcon(0xf36e, FaFamily.Brands)] Angrycreative_Brands,

        [FaIcon(0xf420, FaFamily.Brands)] Angular_Brands,

        [FaIcon(0xf36f, FaFamily.Brands)] AppStore_Brands,

        [FaIcon(0xf370, FaFamily.Brands)] AppStoreIos_Brands,

        [FaIcon(0xf371, FaFamily.Brands)] Apper_Brands,

        [FaIcon(0xf179, FaFamily.Brands)] Apple_Brands,

        [FaIcon(0xf415, FaFamily.Brands)] ApplePay_Brands,

        [FaIcon(0xf77a, FaFamily.Brands)] Artstation_Brands,

        [FaIcon(0xf372, FaFamily.Brands)] Asymmetrik_Brands,

        [FaIcon(0xf77b, FaFamily.Brands)] Atlassian_Brands,

        [FaIcon(0xf373, FaFamily.Brands)] Audible_Brands,

        [FaIcon(0xf41c, FaFamily.Brands)] Autoprefixer_Brands,

        [FaIcon(0xf374, FaFamily.Brands)] Avianex_Brands,

        [FaIcon(0xf421, FaFamily.Brands)] Aviato_Brands,

        [FaIcon(0xf375, FaFamily.Brands)] Aws_Brands,

        [FaIcon(0xf2d5, FaFamily.Brands)] Bandcamp_Brands,

        [FaIcon(0xf835, FaFamily.Brands)] BattleNet_Brands,

        [FaIcon(0xf1b4, FaFamily.Brands)] Behance_Brands,

        /// <summary>
        /// Code points in this block come from two ranges, 0xe0xx to 0xe6xx and 0xf0xx to 0xf8xx.
        /// This member (0xe3d9) sits among 0xf-range neighbours only because of where its name
        /// places it. Both ranges lie inside U+E000 to U+F8FF, the Private Use Area of the Basic
        /// Multilingual Plane, so each brand glyph fits in a single UTF-16 char and a cast such as
        /// (char)0xe3d9 needs no surrogate pair.
        /// </summary>
        [FaIcon(0xe3d9, FaFamily.Brands)] Bilibili_Brands,

        [FaIcon(0xf378, FaFamily.Brands)] Bimobject_Brands,

        [FaIcon(0xf171, FaFamily.Brands)] Bitbucket_Brands,

        [FaIcon(0xf379, FaFamily.Brands)] Bitcoin_Brands,

        [FaIcon(0xf37a, FaFamily.Brands)] Bity_Brands,

        [FaIcon(0xf27e, FaFamily.Brands)] BlackTie_Brands,

        [FaIcon(0xf37b, FaFamily.Brands)] Blackberry_Brands,

        [FaIcon(0xf37c, FaFamily.Brands)] Blogger_Brands,

        [FaIcon(0xf37d, FaFamily.Brands)] BloggerB_Brands,

        [FaIcon(0xf293, FaFamily.Brands)] Bluetooth_Brands,

        [FaIcon(0xf294, FaFamily.Brands)] BluetoothB_Brands,

        [FaIcon(0xf836, FaFamily.Brands)] Bootstrap_Brands,

        [FaIcon(0xe340, FaFamily.Brands)] Bots_Brands,

        [FaIcon(0xf15a, FaFamily.Brands)] Btc_Brands,

        [FaIcon(0xf837, FaFamily.Brands)] Buffer_Brands,

        [FaIcon(0xf37f, FaFamily.Brands)] Buromobelexperte_Brands,

        [FaIcon(0xf8a6, FaFamily.Brands)] BuyNLarge_Brands,

        [FaIcon(0xf20d, FaFamily.Brands)] Buysellads_Brands,

        [FaIcon(0xf785, FaFamily.Brands)] CanadianMapleLeaf_Brands,

        /// <summary>
        /// The ten Cc-prefixed members hold the values 53 to 62. Six of them use the run 0xf1f0 to
        /// 0xf1f5, yet in the member order that run is scattered: 0xf1f3 comes second, 0xf1f2
        /// fifth, 0xf1f1 seventh and 0xf1f0 last, as value 62. Sorting or grouping icons by code
        /// point therefore gives a different order from the enum's own.
        /// </summary>
        [FaIcon(0xf42d, FaFamily.Brands)] CcAmazonPay_Brands,

        [FaIcon(0xf1f3, FaFamily.Brands)] CcAmex_Brands,

        [FaIcon(0xf416, FaFamily.Brands)] CcApplePay_Brands,

        [FaIcon(0xf24c, FaFamily.Brands)] CcDinersClub_Brands,

        [FaIcon(0xf1f2, FaFamily.Brands)] CcDiscover_Brands,

        [FaIcon(0xf24b, FaFamily.Brands)] CcJcb_Brands,

        [FaIcon(0xf1f1, FaFamily.Brands)] CcMastercard_Brands,

        [FaIcon(0xf1f4, FaFamily.Brands)] CcPaypal_Brands,

        [FaIcon(0xf1f5, FaFamily.Brands)] CcStripe_Brands,

        [FaIcon(0xf1f0, FaFamily.Brands)] CcVisa_Brands,

        [FaIcon(0xf380, FaFamily.Brands)] Centercode_Brands,

        [FaIcon(0xf789, FaFamily.Brands)] Centos_Brands,

        [FaIcon(0xf268, FaFamily.Brands)] Chrome_Brands,

        [FaIcon(0xf838, FaFamily.Brands)] Chromecast_Brands,

        [FaIcon(0xe07d, FaFamily.Brands)] Cloudflare_Brands,

        [FaIcon(0xf383, FaFamily.Brands)] Cloudscale_Brands,

        [FaIcon(0xf384, FaFamily.Brands)] Cloudsmith_Brands,

        [FaIcon(0xf385, FaFamily.Brands)] Cloudversify_Brands,

        [FaIcon(0xe360, FaFamily.Brands)] Cmplid_Brands,

        [FaIcon(0xf1cb, FaFamily.Brands)] Codepen_Brands,

        [FaIcon(0xf284, FaFamily.Brands)] Codiepie_Brands,

        [FaIcon(0xf78d, FaFamily.Brands)] Confluence_Brands,

        [FaIcon(0xf20e, FaFamily.Brands)] Connectdevelop_Brands,

        [FaIcon(0xf26d, FaFamily.Brands)] Contao_Brands,

        [FaIcon(0xf89e, FaFamily.Brands)] CottonBureau_Brands,

        [FaIcon(0xf388, FaFamily.Brands)] Cpanel_Brands,

        /// <summary>
        /// This member (value 79, 0xf25e) heads a family of names but not a run of code points. The
        /// thirteen members that follow, values 80 to 92, use 0xf4e7 to 0xf4f3 in step, so for them
        /// code point = 0xf4e7 + (value − 80). For example, value 88 gives 0xf4e7 + 8 = 0xf4ef, the
        /// code on the Sa-suffixed member. The relation holds only inside this run, and only while
        /// nothing is inserted between its members.
        /// </summary>
        [FaIcon(0xf25e, FaFamily.Brands)] CreativeCommons_Brands,

        [FaIcon(0xf4e7, FaFamily.Brands)] CreativeCommonsBy_Brands,

        [FaIcon(0xf4e8, FaFamily.Brands)] CreativeCommonsNc_Brands,

        [FaIcon(0xf4e9, FaFamily.Brands)] CreativeCommonsNcEu_Brands,

        [FaIcon(0xf4ea, FaFamily.Brands)] CreativeCommonsNcJp_Brands,

        [FaIcon(0xf4eb, FaFamily.Brands)] CreativeCommonsNd_Brands,

        [FaIcon(0xf4ec, FaFamily.Brands)] CreativeCommonsPd_Brands,

        [FaIcon(0xf4ed, FaFamily.Brands)] CreativeCommonsPdAlt_Brands,

        [FaIcon(0xf4ee, FaFamily.Brands)] CreativeCommonsRemix_Brands,

        [FaIcon(0xf4ef, FaFamily.Brands)] CreativeCommonsSa_Brands,

        [FaIcon(0xf4f0, FaFamily.Brands)] CreativeCommonsSampling_Brands,

        [FaIcon(0xf4f1, FaFamily.Brands)] CreativeCommonsSamplingPlus_Brands,

        [FaIcon(0xf4f2, FaFamily.Brands)] CreativeCommonsShare_Brands,

        [FaIcon(0xf4f3, FaFamily.Brands)] CreativeCommonsZero_Brands,

        [FaIcon(0xf6c9, FaFamily.Brands)] CriticalRole_Brands,

        /// <summary>
        /// Suffixes such as Alt, a single letter or a word like Circle mark separate glyphs with
        /// their own code points. This member is 0xf13c, and its Alt form, declared next, is
        /// 0xf38b. Choosing the Alt form means choosing a different member; nothing in the
        /// attribute marks one as a variant of the other.
        /// </summary>
        [FaIcon(0xf13c, FaFamily.Brands)] Css3_Brands,

        [FaIcon(0xf38b, FaFamily.Brands)] Css3Alt_Brands,

        [FaIcon(0xf38c, FaFamily.Brands)] Cuttlefish_Brands,

        [FaIcon(0xf38d, FaFamily.Brands)] DAndD_Brands,

        [FaIcon(0xf6ca, FaFamily.Brands)] DAndDBeyond_Brands,

        [FaIcon(0xe052, FaFamily.Brands)] Dailymotion_Brands,

        [FaIcon(0xf210, FaFamily.Brands)] Dashcube_Brands,

        [FaIcon(0xe60b, FaFamily.Brands)] Debian_Brands,

        [FaIcon(0xe077, FaFamily.Brands)] Deezer_Brands,

        [FaIcon(0xf1a5, FaFamily.Brands)] Delicious_Brands,

        [FaIcon(0xf38e, FaFamily.Brands)] Deploydog_Brands,

        [FaIcon(0xf38f, FaFamily.Brands)] Deskpro_Brands,

        [FaIcon(0xf6cc, FaFamily.Brands)] Dev_Brands,

        [FaIcon(0xf1bd, FaFamily.Brands)] Deviantart_Brands,

        [FaIcon(0xf790, FaFamily.Brands)] Dhl_Brands,

        [FaIcon(0xf791, FaFamily.Brands)] Diaspora_Brands,

        [FaIcon(0xf1a6, FaFamily.Brands)] Digg_Brands,

        /// <summary>
        /// From this member (value 111, 0xf391) through value 116 (0xf396), the code points climb
        /// by one per member. Within this stretch, code point = 0xf391 + (value − 111); for
        /// example, value 114 gives 0xf394. The member at value 117 drops to 0xf17d, which shows
        /// how short such runs are and why each attribute states its code point instead of deriving
        /// it.
        /// </summary>
        [FaIcon(0xf391, FaFamily.Brands)] DigitalOcean_Brands,

        [FaIcon(0xf392, FaFamily.Brands)] Discord_Brands,

        [FaIcon(0xf393, FaFamily.Brands)] Discourse_Brands,

        [FaIcon(0xf394, FaFamily.Brands)] Dochub_Brands,

        [FaIcon(0xf395, FaFamily.Brands)] Docker_Brands,

        [FaIcon(0xf396, FaFamily.Brands)] Draft2digital_Brands,

        [FaIcon(0xf17d, FaFamily.Brands)] Dribbble_Brands,

        [FaIcon(0xf16b, FaFamily.Brands)] Dropbox_Brands,

        [FaIcon(0xf1a9, FaFamily.Brands)] Drupal_Brands,

        [FaIcon(0xf399, FaFamily.Brands)] Dyalog_Brands,

        [FaIcon(0xf39a, FaFamily.Brands)] Earlybirds_Brands,

        [FaIcon(0xf4f4, FaFamily.Brands)] Ebay_Brands,

        /// <summary>
        /// Two members with closely related names can sit in different code point ranges: this one
        /// is 0xf282, and the Legacy-suffixed one declared next is 0xe078. A rename of either must
        /// keep its own attribute, since the code point, not the name, picks the glyph.
        /// </summary>
        [FaIcon(0xf282, FaFamily.Brands)] Edge_Brands,

        [FaIcon(0xe078, FaFamily.Brands)] EdgeLegacy_Brands,

        [FaIcon(0xf430, FaFamily.Brands)] Elementor_Brands,

        [FaIcon(0xf5f1, FaFamily.Brands)] Ello_Brands,

        [FaIcon(0xf423, FaFamily.Brands)] Ember_Brands,

        [FaIcon(0xf1d1, FaFamily.Brands)] Empire_Brands,

        [FaIcon(0xf299, FaFamily.Brands)] Envira_Brands,

        [FaIcon(0xf39d, FaFamily.Brands)] Erlang_Brands,

        [FaIcon(0xf42e, FaFamily.Brands)] Ethereum_Brands,

        [FaIcon(0xf2d7, FaFamily.Brands)] Etsy_Brands,

        [FaIcon(0xf839, FaFamily.Brands)] Evernote_Brands,

        [FaIcon(0xf23e, FaFamily.Brands)] Expeditedssl_Brands,

        /// <summary>
        /// A base name, an F-suffixed form and a longer form, values 135 to 137, use 0xf09a, 0xf39e
        /// and 0xf39f. The single-letter suffix names a distinct glyph, the same convention as the
        /// B-, G-, K-, P-, S-, V- and W-suffixed members elsewhere in this block.
        /// </summary>
        [FaIcon(0xf09a, FaFamily.Brands)] Facebook_Brands,

        [FaIcon(0xf39e, FaFamily.Brands)] FacebookF_Brands,

        [FaIcon(0xf39f, FaFamily.Brands)] FacebookMessenger_Brands,

        [FaIcon(0xf6dc, FaFamily.Brands)] FantasyFlightGames_Brands,

        [FaIcon(0xf797, FaFamily.Brands)] Fedex_Brands,

        [FaIcon(0xf798, FaFamily.Brands)] Fedora_Brands,

        [FaIcon(0xf799, FaFamily.Brands)] Figma_Brands,

        [FaIcon(0xf269, FaFamily.Brands)] Firefox_Brands,

        /// <summary>
        /// 0xe007 is the lowest code point in the brand block. Like the rest of the block it lies
        /// in the Private Use Area, so no brand member shares a code point with the ASCII values
        /// that the Solid letter, digit and symbol members use.
        /// </summary>
        [FaIcon(0xe007, FaFamily.Brands)] FirefoxBrowser_Brands,

        [FaIcon(0xf2b0, FaFamily.Brands)] FirstOrder_Brands,

        [FaIcon(0xf50a, FaFamily.Brands)] FirstOrderAlt_Brands,

        [FaIcon(0xf3a1, FaFamily.Brands)] Firstdraft_Brands,

        [FaIcon(0xf16e, FaFamily.Brands)] Flickr_Brands,

        [FaIcon(0xf44d, FaFamily.Brands)] Flipboard_Brands,

        [FaIcon(0xf417, FaFamily.Brands)] Fly_Brands,

        /// <summary>
        /// 0xf2b4 is used three times in the file: here with Brands, and again for
        /// FontAwesome_Regular and FontAwesome_Solid. The three members differ only in their family
        /// argument, so the family is what tells them apart. A table keyed on code point alone
        /// would merge them into one entry.
        /// </summary>
        [FaIcon(0xf2b4, FaFamily.Brands)] FontAwesome_Brands,

        [FaIcon(0xf280, FaFamily.Brands)] Fonticons_Brands,

        [FaIcon(0xf3a2, FaFamily.Brands)] FonticonsFi_Brands,

        [FaIcon(0xf286, FaFamily.Brands)] FortAwesome_Brands,

        [FaIcon(0xf3a3, FaFamily.Brands)] FortAwesomeAlt_Brands,

        [FaIcon(0xf211, FaFamily.Brands)] Forumbee_Brands,

        [FaIcon(0xf180, FaFamily.Brands)] Foursquare_Brands,

        [FaIcon(0xf2c5, FaFamily.Brands)] FreeCodeCamp_Brands,

        [FaIcon(0xf3a4, FaFamily.Brands)] Freebsd_Brands,

        [FaIcon(0xf50b, FaFamily.Brands)] Fulcrum_Brands,

        [FaIcon(0xf50c, FaFamily.Brands)] GalacticRepublic_Brands,

        [FaIcon(0xf50d, FaFamily.Brands)] GalacticSenate_Brands,

        [FaIcon(0xf265, FaFamily.Brands)] GetPocket_Brands,

        /// <summary>
        /// Circle-suffixed brand forms are separate members as well: this one is 0xf260 and the
        /// next is 0xf261. Adjacent code points here are not a rule the list keeps. The base and
        /// Alt pair at values 167 and 168 uses 0xf09b and 0xf113.
        /// </summary>
        [FaIcon(0xf260, FaFamily.Brands)] Gg_Brands,

        [FaIcon(0xf261, FaFamily.Brands)] GgCircle_Brands,

        [FaIcon(0xf1d3, FaFamily.Brands)] Git_Brands,

        [FaIcon(0xf841, FaFamily.Brands)] GitAlt_Brands,

        [FaIcon(0xf09b, FaFamily.Brands)] Github_Brands,

        [FaIcon(0xf113, FaFamily.Brands)] GithubAlt_Brands,

        [FaIcon(0xf3a6, FaFamily.Brands)] Gitkraken_Brands,

        [FaIcon(0xf296, FaFamily.Brands)] Gitlab_Brands,

        [FaIcon(0xf426, FaFamily.Brands)] Gitter_Brands,

        [FaIcon(0xf2a5, FaFamily.Brands)] Glide_Brands,

        [FaIcon(0xf2a6, FaFamily.Brands)] GlideG_Brands,

        [FaIcon(0xf3a7, FaFamily.Brands)] Gofore_Brands,

        [FaIcon(0xe40f, FaFamily.Brands)] Golang_Brands,

        [FaIcon(0xf3a8, FaFamily.Brands)] Goodreads_Brands,

        [FaIcon(0xf3a9, FaFamily.Brands)] GoodreadsG_Brands,

        /// <summary>
        /// The seven members sharing this stem, values 178 to 184, use 0xf1a0, 0xf3aa, 0xe079,
        /// 0xf3ab, 0xf2b3, 0xf0d5 and 0xf1ee in that order, which has nothing to do with the
        /// values. Only the two at 0xf3aa and 0xf3ab are code point neighbours, and even they are
        /// two values apart.
        /// </summary>
        [FaIcon(0xf1a0, FaFamily.Brands)] Google_Brands,

        [FaIcon(0xf3aa, FaFamily.Brands)] GoogleDrive_Brands,

        [FaIcon(0xe079, FaFamily.Brands)] GooglePay_Brands,

        [FaIcon(0xf3ab, FaFamily.Brands)] GooglePlay_Brands,

        [FaIcon(0xf2b3, FaFamily.Brands)] GooglePlus_Brands,

        [FaIcon(0xf0d5, FaFamily.Brands)] GooglePlusG_Brands,

        [FaIcon(0xf1ee, FaFamily.Brands)] GoogleWallet_Brands,

        [FaIcon(0xf184, FaFamily.Brands)] Gratipay_Brands,

        [FaIcon(0xf2d6, FaFamily.Brands)] Grav_Brands,

        [FaIcon(0xf3ac, FaFamily.Brands)] Gripfire_Brands,

        [FaIcon(0xf3ad, FaFamily.Brands)] Grunt_Brands,

        [FaIcon(0xe07e, FaFamily.Brands)] Guilded_Brands,

        [FaIcon(0xf3ae, FaFamily.Brands)] Gulp_Brands,

        [FaIcon(0xf1d4, FaFamily.Brands)] HackerNews_Brands,

        [FaIcon(0xf5f7, FaFamily.Brands)] Hackerrank_Brands,

        [FaIcon(0xe499, FaFamily.Brands)] Hashnode_Brands,

        [FaIcon(0xf452, FaFamily.Brands)] Hips_Brands,

        [FaIcon(0xf3b0, FaFamily.Brands)] HireAHelper_Brands,

        [FaIcon(0xe07f, FaFamily.Brands)] Hive_Brands,

        [FaIcon(0xf427, FaFamily.Brands)] Hooli_Brands,

        [FaIcon(0xf592, FaFamily.Brands)] Hornbill_Brands,

        [FaIcon(0xf3b1, FaFamily.Brands)] Hotjar_Brands,

        [FaIcon(0xf27c, FaFamily.Brands)] Houzz_Brands,

        /// <summary>
        /// This member's code point, 0xf13b, is one below the 0xf13c of the member at value 94,
        /// while this member is value 201. Neighbouring code points do not mean neighbouring enum
        /// values. The enum value is the position in this list, and the code point is the position
        /// in the font, and the two orders are unrelated.
        /// </summary>
        [FaIcon(0xf13b, FaFamily.Brands)] Html5_Brands,

        [FaIcon(0xf3b2, FaFamily.Brands)] Hubspot_Brands,

        [FaIcon(0xe013, FaFamily.Brands)] Ideal_Brands,

        [FaIcon(0xf2d8, FaFamily.Brands)] Imdb_Brands,

        [FaIcon(0xf16d, FaFamily.Brands)] Instagram_Brands,

        [FaIcon(0xe081, FaFamily.Brands)] Instalod_Brands,

        [FaIcon(0xf7af, FaFamily.Brands)] Intercom_Brands,

        [FaIcon(0xf26b, FaFamily.Brands)] InternetExplorer_Brands,

        [FaIcon(0xf7b0, FaFamily.Brands)] Invision_Brands,

        [FaIcon(0xf208, FaFamily.Brands)] Ioxhost_Brands,

        [FaIcon(0xf83a, FaFamily.Brands)] ItchIo_Brands,

        [FaIcon(0xf3b4, FaFamily.Brands)] Itunes_Brands,

        [FaIcon(0xf3b5, FaFamily.Brands)] ItunesNote_Brands,

        [FaIcon(0xf4e4, FaFamily.Brands)] Java_Brands,

        [FaIcon(0xf50e, FaFamily.Brands)] JediOrder_Brands,

        [FaIcon(0xf3b6, FaFamily.Brands)] Jenkins_Brands,

        [FaIcon(0xf7b1, FaFamily.Brands)] Jira_Brands,

        [FaIcon(0xf3b7, FaFamily.Brands)] Joget_Brands,

        [FaIcon(0xf1aa, FaFamily.Brands)] Joomla_Brands,

        [FaIcon(0xf3b8, FaFamily.Brands)] Js_Brands,

        [FaIcon(0xf1cc, FaFamily.Brands)] Jsfiddle_Brands,

        [FaIcon(0xf5fa, FaFamily.Brands)] Kaggle_Brands,

        [FaIcon(0xf4f5, FaFamily.Brands)] Keybase_Brands,

        [FaIcon(0xf3ba, FaFamily.Brands)] Keycdn_Brands,

        [FaIcon(0xf3bb, FaFamily.Brands)] Kickstarter_Brands,

        [FaIcon(0xf3bc, FaFamily.Brands)] KickstarterK_Brands,

        [FaIcon(0xf42f, FaFamily.Brands)] Korvue_Brands,

        [FaIcon(0xf3bd, FaFamily.Brands)] Laravel_Brands,

        [FaIcon(0xf202, FaFamily.Brands)] Lastfm_Brands,

        [FaIcon(0xf212, FaFamily.Brands)] Leanpub_Brands,

        [FaIcon(0xf41d, FaFamily.Brands)] Less_Brands,

        [FaIcon(0xf3c0, FaFamily.Brands)] Line_Brands,

        /// <summary>
        /// The In-suffixed member declared next (0xf0e1) follows the same base-plus-suffix pattern
        /// as the single-letter forms, but with two letters. This member itself is 0xf08c, value
        /// 233, so the two are one value apart and far apart in code points.
        /// </summary>
        [FaIcon(0xf08c, FaFamily.Brands)] Linkedin_Brands,

        [FaIcon(0xf0e1, FaFamily.Brands)] LinkedinIn_Brands,

        [FaIcon(0xf2b8, FaFamily.Brands)] Linode_Brands,

        [FaIcon(0xf17c, FaFamily.Brands)] Linux_Brands,

        [FaIcon(0xf3c3, FaFamily.Brands)] Lyft_Brands,

        [FaIcon(0xf3c4, FaFamily.Brands)] Magento_Brands,

        [FaIcon(0xf59e, FaFamily.Brands)] Mailchimp_Brands,

        [FaIcon(0xf50f, FaFamily.Brands)] Mandalorian_Brands,

        [FaIcon(0xf60f, FaFamily.Brands)] Markdown_Brands,

        [FaIcon(0xf4f6, FaFamily.Brands)] Mastodon_Brands,

        [FaIcon(0xf136, FaFamily.Brands)] Maxcdn_Brands,

        [FaIcon(0xf8ca, FaFamily.Brands)] Mdb_Brands,

        [FaIcon(0xf3c6, FaFamily.Brands)] Medapps_Brands,

        [FaIcon(0xf23a, FaFamily.Brands)] Medium_Brands,

        [FaIcon(0xf3c8, FaFamily.Brands)] Medrt_Brands,

        [FaIcon(0xf2e0, FaFamily.Brands)] Meetup_Brands,

        [FaIcon(0xf5a3, FaFamily.Brands)] Megaport_Brands,

        [FaIcon(0xf7b3, FaFamily.Brands)] Mendeley_Brands,

        /// <summary>
        /// The 0xe4xx code points, such as 0xe49b here and 0xe499 at value 193, also occur in the
        /// Solid block from 0xe4aa on. A code point range therefore does not identify a family;
        /// each member's family argument has to be read along with its code point.
        /// </summary>
        [FaIcon(0xe49b, FaFamily.Brands)] Meta_Brands,

        [FaIcon(0xe01a, FaFamily.Brands)] Microblog_Brands,

        [FaIcon(0xf3ca, FaFamily.Brands)] Microsoft_Brands,

        [FaIcon(0xf3cb, FaFamily.Brands)] Mix_Brands,

        [FaIcon(0xf289, FaFamily.Brands)] Mixcloud_Brands,

        [FaIcon(0xe056, FaFamily.Brands)] Mixer_Brands,

        [FaIcon(0xf3cc, FaFamily.Brands)] Mizuni_Brands,

        [FaIcon(0xf285, FaFamily.Brands)] Modx_Brands,

        [FaIcon(0xf3d0, FaFamily.Brands)] Monero_Brands,

        [FaIcon(0xf3d2, FaFamily.Brands)] Napster_Brands,

        [FaIcon(0xf612, FaFamily.Brands)] Neos_Brands,

        /// <summary>
        /// These two members, values 262 and 263, have consecutive code points, 0xe530 and 0xe531.
        /// In the Solid block, 0xe52f and 0xe532 belong to other glyphs, so one stretch of code
        /// points is split between the Brands and Solid families and only the family argument keeps
        /// them apart.
        /// </summary>
        [FaIcon(0xe530, FaFamily.Brands)] NfcDirectional_Brands,

        [FaIcon(0xe531, FaFamily.Brands)] NfcSymbol_Brands,

        [FaIcon(0xf5a8, FaFamily.Brands)] Nimblr_Brands,

        [FaIcon(0xf419, FaFamily.Brands)] Node_Brands,

        [FaIcon(0xf3d3, FaFamily.Brands)] NodeJs_Brands,

        [FaIcon(0xf3d4, FaFamily.Brands)] Npm_Brands,

        [FaIcon(0xf3d5, FaFamily.Brands)] Ns8_Brands,

        [FaIcon(0xf3d6, FaFamily.Brands)] Nutritionix_Brands,

        [FaIcon(0xe082, FaFamily.Brands)] OctopusDeploy_Brands,

        [FaIcon(0xf263, FaFamily.Brands)] Odnoklassniki_Brands,

        /// <summary>
        /// This member (0xe5c6, value 272) and the one at value 393 (0xe5c7) have consecutive code
        /// points but lie 121 values apart. Each member is placed by its name, so a new brand icon
        /// goes where its name falls and shifts every value after it by one.
        /// </summary>
        [FaIcon(0xe5c6, FaFamily.Brands)] Odysee_Brands,

        [FaIcon(0xf510, FaFamily.Brands)] OldRepublic_Brands,

        [FaIcon(0xf23d, FaFamily.Brands)] Opencart_Brands,

        [FaIcon(0xf19b, FaFamily.Brands)] Openid_Brands,

        [FaIcon(0xf26a, FaFamily.Brands)] Opera_Brands,

        [FaIcon(0xf23c, FaFamily.Brands)] OptinMonster_Brands,

        [FaIcon(0xf8d2, FaFamily.Brands)] Orcid_Brands,

        [FaIcon(0xf41a, FaFamily.Brands)] Osi_Brands,

        [FaIcon(0xe4a0, FaFamily.Brands)] Padlet_Brands,

        [FaIcon(0xf3d7, FaFamily.Brands)] Page4_Brands,

        [FaIcon(0xf18c, FaFamily.Brands)] Pagelines_Brands,

        [FaIcon(0xf3d8, FaFamily.Brands)] Palfed_Brands,

        [FaIcon(0xf3d9, FaFamily.Brands)] Patreon_Brands,

        [FaIcon(0xf1ed, FaFamily.Brands)] Paypal_Brands,

        [FaIcon(0xe083, FaFamily.Brands)] Perbyte_Brands,

        [FaIcon(0xf3da, FaFamily.Brands)] Periscope_Brands,

        [FaIcon(0xf3db, FaFamily.Brands)] Phabricator_Brands,

        [FaIcon(0xf3dc, FaFamily.Brands)] PhoenixFramework_Brands,

        [FaIcon(0xf511, FaFamily.Brands)] PhoenixSquadron_Brands,

        [FaIcon(0xf457, FaFamily.Brands)] Php_Brands,

        [FaIcon(0xf2ae, FaFamily.Brands)] PiedPiper_Brands,

        [FaIcon(0xf1a8, FaFamily.Brands)] PiedPiperAlt_Brands,

        [FaIcon(0xf4e5, FaFamily.Brands)] PiedPiperHat_Brands,

        [FaIcon(0xf1a7, FaFamily.Brands)] PiedPiperPp_Brands,

        /// <summary>
        /// 0xf0d2 here and 0xf0d3 on the Square-prefixed form at value 369 are neighbours in code
        /// points only. The P-suffixed form (0xf231, value 297) is a third, unrelated glyph. Each
        /// of the three is picked by its own member, and none can be derived from another.
        /// </summary>
        [FaIcon(0xf0d2, FaFamily.Brands)] Pinterest_Brands,

        [FaIcon(0xf231, FaFamily.Brands)] PinterestP_Brands,

        [FaIcon(0xe43a, FaFamily.Brands)] Pix_Brands,

        [FaIcon(0xf3df, FaFamily.Brands)] Playstation_Brands,

        [FaIcon(0xf288, FaFamily.Brands)] ProductHunt_Brands,

        [FaIcon(0xf3e1, FaFamily.Brands)] Pushed_Brands,

        [FaIcon(0xf3e2, FaFamily.Brands)] Python_Brands,

        [FaIcon(0xf1d6, FaFamily.Brands)] Qq_Brands,

        [FaIcon(0xf459, FaFamily.Brands)] Quinscape_Brands,

        [FaIcon(0xf2c4, FaFamily.Brands)] Quora_Brands,

        /// <summary>
        /// A name that begins with a single capital letter followed by a word, like this one
        /// (0xf4f7, value 306), needs no underscore because it starts with a letter. Only a leading
        /// digit forces the underscore seen on the first two brand members.
        /// </summary>
        [FaIcon(0xf4f7, FaFamily.Brands)] RProject_Brands,

        [FaIcon(0xf7bb, FaFamily.Brands)] RaspberryPi_Brands,

        [FaIcon(0xf2d9, FaFamily.Brands)] Ravelry_Brands,

        [FaIcon(0xf41b, FaFamily.Brands)] React_Brands,

        [FaIcon(0xf75d, FaFamily.Brands)] Reacteurope_Brands,

        [FaIcon(0xf4d5, FaFamily.Brands)] Readme_Brands,

        [FaIcon(0xf1d0, FaFamily.Brands)] Rebel_Brands,

        [FaIcon(0xf3e3, FaFamily.Brands)] RedRiver_Brands,

        [FaIcon(0xf1a1, FaFamily.Brands)] Reddit_Brands,

        [FaIcon(0xf281, FaFamily.Brands)] RedditAlien_Brands,

        [FaIcon(0xf7bc, FaFamily.Brands)] Redhat_Brands,

        [FaIcon(0xf18b, FaFamily.Brands)] Renren_Brands,

        [FaIcon(0xf3e6, FaFamily.Brands)] Replyd_Brands,

        [FaIcon(0xf4f8, FaFamily.Brands)] Researchgate_Brands,

        [FaIcon(0xf3e7, FaFamily.Brands)] Resolving_Brands,

        [FaIcon(0xf5b2, FaFamily.Brands)] Rev_Brands,

        [FaIcon(0xf3e8, FaFamily.Brands)] Rocketchat_Brands,

        [FaIcon(0xf3e9, FaFamily.Brands)] Rockrms_Brands,

        /// <summary>
        /// 0xe07a here starts a run, 0xe07a to 0xe084, whose eleven members are spread across the
        /// brand block by name, from value 1 (0xe080) to value 421 (0xe084). The next two code
        /// points, 0xe085 and 0xe086, belong to Solid members, and 0xe087 and 0xe088 are Brands
        /// again. Which font a code point belongs to has to come from the family argument.
        /// </summary>
        [FaIcon(0xe07a, FaFamily.Brands)] Rust_Brands,

        [FaIcon(0xf267, FaFamily.Brands)] Safari_Brands,

        [FaIcon(0xf83b, FaFamily.Brands)] Salesforce_Brands,

        [FaIcon(0xf41e, FaFamily.Brands)] Sass_Brands,

        [FaIcon(0xf3ea, FaFamily.Brands)] Schlix_Brands,

        [FaIcon(0xe570, FaFamily.Brands)] Screenpal_Brands,

        [FaIcon(0xf28a, FaFamily.Brands)] Scribd_Brands,

        [FaIcon(0xf3eb, FaFamily.Brands)] Searchengin_Brands,

        [FaIcon(0xf2da, FaFamily.Brands)] Sellcast_Brands,

        [FaIcon(0xf213, FaFamily.Brands)] Sellsy_Brands,

        [FaIcon(0xf3ec, FaFamily.Brands)] Servicestack_Brands,

        [FaIcon(0xf214, FaFamily.Brands)] Shirtsinbulk_Brands,

        [FaIcon(0xe057, FaFamily.Brands)] Shopify_Brands,

        [FaIcon(0xf5b5, FaFamily.Brands)] Shopware_Brands,

        [FaIcon(0xf215, FaFamily.Brands)] Simplybuilt_Brands,

        [FaIcon(0xf3ee, FaFamily.Brands)] Sistrix_Brands,

        [FaIcon(0xf512, FaFamily.Brands)] Sith_Brands,

        [FaIcon(0xe44a, FaFamily.Brands)] Sitrox_Brands,

        [FaIcon(0xf7c6, FaFamily.Brands)] Sketch_Brands,

        [FaIcon(0xf216, FaFamily.Brands)] Skyatlas_Brands,

        [FaIcon(0xf17e, FaFamily.Brands)] Skype_Brands,

        [FaIcon(0xf198, FaFamily.Brands)] Slack_Brands,

        [FaIcon(0xf1e7, FaFamily.Brands)] Slideshare_Brands,

        [FaIcon(0xf2ab, FaFamily.Brands)] Snapchat_Brands,

        [FaIcon(0xf1be, FaFamily.Brands)] Soundcloud_Brands,

        [FaIcon(0xf7d3, FaFamily.Brands)] Sourcetree_Brands,

        /// <summary>
        /// Three consecutive code points, 0xe5ac (this member, value 350), 0xe5ad and 0xe5ae, go to
        /// members whose names place them at values 350, 357 and 361. They share only their family,
        /// so nothing about one can be read off the others.
        /// </summary>
        [FaIcon(0xe5ac, FaFamily.Brands)] SpaceAwesome_Brands,

        [FaIcon(0xf3f3, FaFamily.Brands)] Speakap_Brands,

        [FaIcon(0xf83c, FaFamily.Brands)] SpeakerDeck_Brands,

        [FaIcon(0xf1bc, FaFamily.Brands)] Spotify_Brands,

        /// <summary>
        /// The Square-prefixed brand members run from this one (value 354) to value 381. Each is a
        /// separate glyph from its unprefixed name, and nothing in the attribute marks a square
        /// form; only the code point differs. The member at value 382 starts with the same letters
        /// but is a name of its own, not a square form.
        /// </summary>
        [FaIcon(0xf1b5, FaFamily.Brands)] SquareBehance_Brands,

        [FaIcon(0xf397, FaFamily.Brands)] SquareDribbble_Brands,

        [FaIcon(0xf082, FaFamily.Brands)] SquareFacebook_Brands,

        [FaIcon(0xe5ad, FaFamily.Brands)] SquareFontAwesome_Brands,

        [FaIcon(0xf35c, FaFamily.Brands)] SquareFontAwesomeStroke_Brands,

        [FaIcon(0xf1d2, FaFamily.Brands)] SquareGit_Brands,

        [FaIcon(0xf092, FaFamily.Brands)] SquareGithub_Brands,

        [FaIcon(0xe5ae, FaFamily.Brands)] SquareGitlab_Brands,

        [FaIcon(0xf0d4, FaFamily.Brands)] SquareGooglePlus_Brands,

        [FaIcon(0xf3af, FaFamily.Brands)] SquareHackerNews_Brands,

        [FaIcon(0xe055, FaFamily.Brands)] SquareInstagram_Brands,

        [FaIcon(0xf3b9, FaFamily.Brands)] SquareJs_Brands,

        [FaIcon(0xf203, FaFamily.Brands)] SquareLastfm_Brands,

        [FaIcon(0xf264, FaFamily.Brands)] SquareOdnoklassniki_Brands,

        [FaIcon(0xe01e, FaFamily.Brands)] SquarePiedPiper_Brands,

        [FaIcon(0xf0d3, FaFamily.Brands)] SquarePinterest_Brands,

        [FaIcon(0xf1a2, FaFamily.Brands)] SquareReddit_Brands,

        [FaIcon(0xf2ad, FaFamily.Brands)] SquareSnapchat_Brands,

        [FaIcon(0xf1b7, FaFamily.Brands)] SquareSteam_Brands,

        [FaIcon(0xe619, FaFamily.Brands)] SquareThreads_Brands,

        [FaIcon(0xf174, FaFamily.Brands)] SquareTumblr_Brands,

        [FaIcon(0xf081, FaFamily.Brands)] SquareTwitter_Brands,

        [FaIcon(0xf2aa, FaFamily.Brands)] SquareViadeo_Brands,

        [FaIcon(0xf194, FaFamily.Brands)] SquareVimeo_Brands,

        [FaIcon(0xf40c, FaFamily.Brands)] SquareWhatsapp_Brands,

        /// <summary>
        /// This member (0xe61a, value 379), the Square-prefixed member at value 373 (0xe619) and
        /// the two unprefixed members at values 409 (0xe618) and 460 (0xe61b) hold four consecutive
        /// code points spread across the block by name. Adding a brand icon between any of them
        /// changes their values but not their glyphs.
        /// </summary>
        [FaIcon(0xe61a, FaFamily.Brands)] SquareXTwitter_Brands,

        [FaIcon(0xf169, FaFamily.Brands)] SquareXing_Brands,

        [FaIcon(0xf431, FaFamily.Brands)] SquareYoutube_Brands,

        [FaIcon(0xf5be, FaFamily.Brands)] Squarespace_Brands,

        [FaIcon(0xf18d, FaFamily.Brands)] StackExchange_Brands,

        [FaIcon(0xf16c, FaFamily.Brands)] StackOverflow_Brands,

        [FaIcon(0xf842, FaFamily.Brands)] Stackpath_Brands,

        [FaIcon(0xf3f5, FaFamily.Brands)] Staylinked_Brands,

        [FaIcon(0xf1b6, FaFamily.Brands)] Steam_Brands,

        [FaIcon(0xf3f6, FaFamily.Brands)] SteamSymbol_Brands,

        [FaIcon(0xf3f7, FaFamily.Brands)] StickerMule_Brands,

        [FaIcon(0xf428, FaFamily.Brands)] Strava_Brands,

        [FaIcon(0xf429, FaFamily.Brands)] Stripe_Brands,

        /// <summary>
        /// The S-suffixed form (0xf42a, value 392) follows its base (0xf429, value 391) by one code
        /// point and one value, a case where the two orders agree. The next member jumps to 0xe5c7,
        /// so the agreement is local and cannot be relied on.
        /// </summary>
        [FaIcon(0xf42a, FaFamily.Brands)] StripeS_Brands,

        [FaIcon(0xe5c7, FaFamily.Brands)] Stubber_Brands,

        [FaIcon(0xf3f8, FaFamily.Brands)] Studiovinari_Brands,

        [FaIcon(0xf1a4, FaFamily.Brands)] Stumbleupon_Brands,

        [FaIcon(0xf1a3, FaFamily.Brands)] StumbleuponCircle_Brands,

        [FaIcon(0xf2dd, FaFamily.Brands)] Superpowers_Brands,

        [FaIcon(0xf3f9, FaFamily.Brands)] Supple_Brands,

        [FaIcon(0xf7d6, FaFamily.Brands)] Suse_Brands,

        [FaIcon(0xf8e1, FaFamily.Brands)] Swift_Brands,

        [FaIcon(0xf83d, FaFamily.Brands)] Symfony_Brands,

        [FaIcon(0xf4f9, FaFamily.Brands)] Teamspeak_Brands,

        [FaIcon(0xf2c6, FaFamily.Brands)] Telegram_Brands,

        [FaIcon(0xf1d5, FaFamily.Brands)] TencentWeibo_Brands,

        [FaIcon(0xf69d, FaFamily.Brands)] TheRedYeti_Brands,

        [FaIcon(0xf5c6, FaFamily.Brands)] Themeco_Brands,

        [FaIcon(0xf2b2, FaFamily.Brands)] Themeisle_Brands,

        [FaIcon(0xf731, FaFamily.Brands)] ThinkPeaks_Brands,

        [FaIcon(0xe618, FaFamily.Brands)] Threads_Brands,

        [FaIcon(0xe07b, FaFamily.Brands)] Tiktok_Brands,

        [FaIcon(0xf513, FaFamily.Brands)] TradeFederation_Brands,

        [FaIcon(0xf181, FaFamily.Brands)] Trello_Brands,

        [FaIcon(0xf173, FaFamily.Brands)] Tumblr_Brands,

        [FaIcon(0xf1e8, FaFamily.Brands)] Twitch_Brands,

        /// <summary>
        /// This member (0xf099, value 415) and the X-prefixed one at value 460 (0xe61b) are
        /// separate icons with unrelated code points, and the Square-prefixed form at value 375
        /// (0xf081) is a third. Switching a view from one to another means changing the enum value
        /// it names, not editing any attribute.
        /// </summary>
        [FaIcon(0xf099, FaFamily.Brands)] Twitter_Brands,

        [FaIcon(0xf42b, FaFamily.Brands)] Typo3_Brands,

        [FaIcon(0xf402, FaFamily.Brands)] Uber_Brands,

        [FaIcon(0xf7df, FaFamily.Brands)] Ubuntu_Brands,

        [FaIcon(0xf403, FaFamily.Brands)] Uikit_Brands,

        [FaIcon(0xf8e8, FaFamily.Brands)] Umbraco_Brands,

        [FaIcon(0xe084, FaFamily.Brands)] Uncharted_Brands,

        [FaIcon(0xf404, FaFamily.Brands)] Uniregistry_Brands,

        [FaIcon(0xe049, FaFamily.Brands)] Unity_Brands,

        [FaIcon(0xe07c, FaFamily.Brands)] Unsplash_Brands,

        [FaIcon(0xf405, FaFamily.Brands)] Untappd_Brands,

        [FaIcon(0xf7e0, FaFamily.Brands)] Ups_Brands,

        [FaIcon(0xf287, FaFamily.Brands)] Usb_Brands,

        [FaIcon(0xf7e1, FaFamily.Brands)] Usps_Brands,

        [FaIcon(0xf407, FaFamily.Brands)] Ussunnah_Brands,

        [FaIcon(0xf408, FaFamily.Brands)] Vaadin_Brands,

        [FaIcon(0xf237, FaFamily.Brands)] Viacoin_Brands,

        [FaIcon(0xf2a9, FaFamily.Brands)] Viadeo_Brands,

        [FaIcon(0xf409, FaFamily.Brands)] Viber_Brands,

        [FaIcon(0xf40a, FaFamily.Brands)] Vimeo_Brands,

        [FaIcon(0xf27d, FaFamily.Brands)] VimeoV_Brands,

        [FaIcon(0xf1ca, FaFamily.Brands)] Vine_Brands,

        [FaIcon(0xf189, FaFamily.Brands)] Vk_Brands,

        [FaIcon(0xf40b, FaFamily.Brands)] Vnv_Brands,

        /// <summary>
        /// 0xf41f closes a run of code points, 0xf419 to 0xf41f, whose seven members are scattered
        /// by name between values 27 and 439. This member is value 439, and the run's lowest code
        /// point, 0xf419, sits at value 265.
        /// </summary>
        [FaIcon(0xf41f, FaFamily.Brands)] Vuejs_Brands,

        [FaIcon(0xe087, FaFamily.Brands)] WatchmanMonitoring_Brands,

        [FaIcon(0xf83f, FaFamily.Brands)] Waze_Brands,

        [FaIcon(0xf5cc, FaFamily.Brands)] Weebly_Brands,

        [FaIcon(0xf18a, FaFamily.Brands)] Weibo_Brands,

        [FaIcon(0xf1d7, FaFamily.Brands)] Weixin_Brands,

        [FaIcon(0xf232, FaFamily.Brands)] Whatsapp_Brands,

        [FaIcon(0xf40d, FaFamily.Brands)] Whmcs_Brands,

        [FaIcon(0xf266, FaFamily.Brands)] WikipediaW_Brands,

        [FaIcon(0xf17a, FaFamily.Brands)] Windows_Brands,

        [FaIcon(0xe2d0, FaFamily.Brands)] Wirsindhandwerk_Brands,

        [FaIcon(0xf5cf, FaFamily.Brands)] Wix_Brands,

        [FaIcon(0xf730, FaFamily.Brands)] WizardsOfTheCoast_Brands,

        [FaIcon(0xe088, FaFamily.Brands)] Wodu_Brands,

        [FaIcon(0xf514, FaFamily.Brands)] WolfPackBattalion_Brands,

        [FaIcon(0xf19a, FaFamily.Brands)] Wordpress_Brands,

        [FaIcon(0xf411, FaFamily.Brands)] WordpressSimple_Brands,

        [FaIcon(0xf297, FaFamily.Brands)] Wpbeginner_Brands,

        [FaIcon(0xf2de, FaFamily.Brands)] Wpexplorer_Brands,

        [FaIcon(0xf298, FaFamily.Brands)] Wpforms_Brands,

        [FaIcon(0xf3e4, FaFamily.Brands)] Wpressr_Brands,

        [FaIcon(0xe61b, FaFamily.Brands)] XTwitter_Brands,

        [FaIcon(0xf412, FaFamily.Brands)] Xbox_Brands,

        [FaIcon(0xf168, FaFamily.Brands)] Xing_Brands,

        [FaIcon(0xf23b, FaFamily.Brands)] YCombinator_Brands,

        [FaIcon(0xf19e, FaFamily.Brands)] Yahoo_Brands,

        [FaIcon(0xf840, FaFamily.Brands)] Yammer_Brands,

        [FaIcon(0xf413, FaFamily.Brands)] Yandex_Brands,

        [FaIcon(0xf414, FaFamily.Brands)] YandexInternational_Brands,

        [FaIcon(0xf7e3, FaFamily.Brands)] Yarn_Brands,

        [FaIcon(0xf1e9, FaFamily.Brands)] Yelp_Brands,

        [FaIcon(0xf2b1, FaFamily.Brands)] Yoast_Brands,

        [FaIcon(0xf167, FaFamily.Brands)] Youtube_Brands,

        /// <summary>
        /// This is the last brand member, value 472. The next member, _0_Solid, is value 473 and
        /// opens the block in which only the Solid and Regular families appear. Adding a brand icon
        /// anywhere above raises every Solid and Regular value by one, including the chevrons. The
        /// aliases at the end follow automatically because they are written as member references,
        /// not numbers.
        /// </summary>
        [FaIcon(0xf63f, FaFamily.Brands)] Zhihu_Brands,

        /// <summary>
        /// The digit glyphs sit at the ASCII code points of their digits, 0x30 to 0x39, so for
        /// these ten members code point = 0x30 + digit; _7_Solid, for example, is 0x37. Their enum
        /// values, 473 to 482, step the same way, value = 473 + digit, but only while nothing is
        /// inserted before them.
        /// </summary>
        [FaIcon(0x30, FaFamily.Solid)] _0_Solid,

        [FaIcon(0x31, FaFamily.Solid)] _1_Solid,

        [FaIcon(0x32, FaFamily.Solid)] _2_Solid,

        [FaIcon(0x33, FaFamily.Solid)] _3_Solid,

        [FaIcon(0x34, FaFamily.Solid)] _4_Solid,

        [FaIcon(0x35, FaFamily.Solid)] _5_Solid,

        [FaIcon(0x36, FaFamily.Solid)] _6_Solid,

        [FaIcon(0x37, FaFamily.Solid)] _7_Solid,

        [FaIcon(0x38, FaFamily.Solid)] _8_Solid,

        [FaIcon(0x39, FaFamily.Solid)] _9_Solid,

        /// <summary>
        /// Letter members A to Z use 0x41 to 0x5A, the ASCII codes of the capital letters, and are
        /// placed among the word-named icons by name rather than as one block. This one is value
        /// 483, and B_Solid is value 567, after Award_Solid. Code point = 0x41 + letter index holds
        /// for all 26 letters; their enum values follow no such rule.
        /// </summary>
        [FaIcon(0x41, FaFamily.Solid)] A_Solid,

        /// <summary>
        /// This is the first Regular and Solid pair: both members use 0xf2b9 and differ only in the
        /// family argument. The Regular member is declared first and holds the lower value (484,
        /// then 485). Adding a Regular form to an existing Solid icon means inserting it just
        /// before the Solid member, which raises the Solid value and every later value by one.
        /// </summary>
        [FaIcon(0xf2b9, FaFamily.Regular)] AddressBook_Regular,

        [FaIcon(0xf2b9, FaFamily.Solid)] AddressBook_Solid,

        [FaIcon(0xf2bb, FaFamily.Regular)] AddressCard_Regular,

        [FaIcon(0xf2bb, FaFamily.Solid)] AddressCard_Solid,

        /// <summary>
        /// The four alignment icons use the run 0xf036 to 0xf039 but are declared Center, Justify,
        /// Left, Right. For the values 488 to 491 that gives the code points 0xf037, 0xf039, 0xf036
        /// and 0xf038, so stepping through the values does not step through the code points.
        /// </summary>
        [FaIcon(0xf037, FaFamily.Solid)] AlignCenter_Solid,

        [FaIcon(0xf039, FaFamily.Solid)] AlignJustify_Solid,

        [FaIcon(0xf036, FaFamily.Solid)] AlignLeft_Solid,

        [FaIcon(0xf038, FaFamily.Solid)] AlignRight_Solid,

        [FaIcon(0xf13d, FaFamily.Solid)] Anchor_Solid,

        /// <summary>
        /// AnchorCircleCheck, AnchorCircleExclamation, AnchorCircleXmark and AnchorLock use 0xe4aa
        /// to 0xe4ad in the same order as their values, 489 to 500. Here name order and code point
        /// order happen to agree, a pattern that repeats for other Circle-suffixed groups further
        /// down.
        /// </summary>
        [FaIcon(0xe4aa, FaFamily.Solid)] AnchorCircleCheck_Solid,

        [FaIcon(0xe4ab, FaFamily.Solid)] AnchorCircleExclamation_Solid,

        [FaIcon(0xe4ac, FaFamily.Solid)] AnchorCircleXmark_Solid,

        [FaIcon(0xe4ad, FaFamily.Solid)] AnchorLock_Solid,

        [FaIcon(0xf107, FaFamily.Solid)] AngleDown_Solid,

        [FaIcon(0xf104, FaFamily.Solid)] AngleLeft_Solid,

        [FaIcon(0xf105, FaFamily.Solid)] AngleRight_Solid,

        [FaIcon(0xf106, FaFamily.Solid)] AngleUp_Solid,

        [FaIcon(0xf103, FaFamily.Solid)] AnglesDown_Solid,

        [FaIcon(0xf100, FaFamily.Solid)] AnglesLeft_Solid,

        [FaIcon(0xf101, FaFamily.Solid)] AnglesRight_Solid,

        [FaIcon(0xf102, FaFamily.Solid)] AnglesUp_Solid,

        [FaIcon(0xf644, FaFamily.Solid)] Ankh_Solid,

        [FaIcon(0xf5d1, FaFamily.Solid)] AppleWhole_Solid,

        [FaIcon(0xf557, FaFamily.Solid)] Archway_Solid,

        /// <summary>
        /// The four plain arrows use 0xf060 to 0xf063 as Left, Right, Up and Down. By name, Down
        /// comes first (value 508, 0xf063), and Left, Right and Up follow much later. The compound
        /// names in between, such as ArrowDown19 and ArrowDownAZ, are separate glyphs, each with
        /// its own code point.
        /// </summary>
        [FaIcon(0xf063, FaFamily.Solid)] ArrowDown_Solid,

        [FaIcon(0xf162, FaFamily.Solid)] ArrowDown19_Solid,

        [FaIcon(0xf886, FaFamily.Solid)] ArrowDown91_Solid,

        [FaIcon(0xf15d, FaFamily.Solid)] ArrowDownAZ_Solid,

        [FaIcon(0xf175, FaFamily.Solid)] ArrowDownLong_Solid,

        [FaIcon(0xf884, FaFamily.Solid)] ArrowDownShortWide_Solid,

        [FaIcon(0xe4af, FaFamily.Solid)] ArrowDownUpAcrossLine_Solid,

        [FaIcon(0xe4b0, FaFamily.Solid)] ArrowDownUpLock_Solid,

        [FaIcon(0xf160, FaFamily.Solid)] ArrowDownWideShort_Solid,

        [FaIcon(0xf881, FaFamily.Solid)] ArrowDownZA_Solid,

        [FaIcon(0xf060, FaFamily.Solid)] ArrowLeft_Solid,

        [FaIcon(0xf177, FaFamily.Solid)] ArrowLeftLong_Solid,

        [FaIcon(0xf245, FaFamily.Solid)] ArrowPointer_Solid,

        [FaIcon(0xf061, FaFamily.Solid)] ArrowRight_Solid,

        [FaIcon(0xf0ec, FaFamily.Solid)] ArrowRightArrowLeft_Solid,

        [FaIcon(0xf08b, FaFamily.Solid)] ArrowRightFromBracket_Solid,

        [FaIcon(0xf178, FaFamily.Solid)] ArrowRightLong_Solid,

        [FaIcon(0xf090, FaFamily.Solid)] ArrowRightToBracket_Solid,

        [FaIcon(0xe4b3, FaFamily.Solid)] ArrowRightToCity_Solid,

        [FaIcon(0xf0e2, FaFamily.Solid)] ArrowRotateLeft_Solid,

        [FaIcon(0xf01e, FaFamily.Solid)] ArrowRotateRight_Solid,

        [FaIcon(0xe097, FaFamily.Solid)] ArrowTrendDown_Solid,

        [FaIcon(0xe098, FaFamily.Solid)] ArrowTrendUp_Solid,

        [FaIcon(0xf149, FaFamily.Solid)] ArrowTurnDown_Solid,

        [FaIcon(0xf148, FaFamily.Solid)] ArrowTurnUp_Solid,

        [FaIcon(0xf062, FaFamily.Solid)] ArrowUp_Solid,

        [FaIcon(0xf163, FaFamily.Solid)] ArrowUp19_Solid,

        [FaIcon(0xf887, FaFamily.Solid)] ArrowUp91_Solid,

        [FaIcon(0xf15e, FaFamily.Solid)] ArrowUpAZ_Solid,

        [FaIcon(0xe09a, FaFamily.Solid)] ArrowUpFromBracket_Solid,

        [FaIcon(0xe4b5, FaFamily.Solid)] ArrowUpFromGroundWater_Solid,

        [FaIcon(0xe4b6, FaFamily.Solid)] ArrowUpFromWaterPump_Solid,

        [FaIcon(0xf176, FaFamily.Solid)] ArrowUpLong_Solid,

        [FaIcon(0xe4b7, FaFamily.Solid)] ArrowUpRightDots_Solid,

        [FaIcon(0xf08e, FaFamily.Solid)] ArrowUpRightFromSquare_Solid,

        [FaIcon(0xf885, FaFamily.Solid)] ArrowUpShortWide_Solid,

        [FaIcon(0xf161, FaFamily.Solid)] ArrowUpWideShort_Solid,

        [FaIcon(0xf882, FaFamily.Solid)] ArrowUpZA_Solid,

        /// <summary>
        /// From ArrowsDownToLine (0xe4b8) to ArrowsUpToLine (0xe4c2), the eleven 0xe4-range arrow
        /// members take consecutive code points in the order of their values. ArrowsLeftRight,
        /// ArrowsRotate, ArrowsUpDown and ArrowsUpDownLeftRight sit between them with older
        /// 0xf0-range codes. The values therefore run 546 to 564 while the code points jump back
        /// and forth.
        /// </summary>
        [FaIcon(0xe4b8, FaFamily.Solid)] ArrowsDownToLine_Solid,

        [FaIcon(0xe4b9, FaFamily.Solid)] ArrowsDownToPeople_Solid,

        [FaIcon(0xf07e, FaFamily.Solid)] ArrowsLeftRight_Solid,

        [FaIcon(0xe4ba, FaFamily.Solid)] ArrowsLeftRightToLine_Solid,

        [FaIcon(0xf021, FaFamily.Solid)] ArrowsRotate_Solid,

        [FaIcon(0xe4bb, FaFamily.Solid)] ArrowsSpin_Solid,

        [FaIcon(0xe4bc, FaFamily.Solid)] ArrowsSplitUpAndLeft_Solid,

        [FaIcon(0xe4bd, FaFamily.Solid)] ArrowsToCircle_Solid,

        [FaIcon(0xe4be, FaFamily.Solid)] ArrowsToDot_Solid,

        [FaIcon(0xe4bf, FaFamily.Solid)] ArrowsToEye_Solid,

        [FaIcon(0xe4c0, FaFamily.Solid)] ArrowsTurnRight_Solid,

        [FaIcon(0xe4c1, FaFamily.Solid)] ArrowsTurnToDots_Solid,

        [FaIcon(0xf07d, FaFamily.Solid)] ArrowsUpDown_Solid,

        [FaIcon(0xf047, FaFamily.Solid)] ArrowsUpDownLeftRight_Solid,

        [FaIcon(0xe4c2, FaFamily.Solid)] ArrowsUpToLine_Solid,

        /// <summary>
        /// Symbol glyphs here use the ASCII code of the symbol they show: 0x2a for the asterisk and
        /// 0x40 for the at sign next. The same holds for DollarSign (0x24), Percent (0x25), Plus
        /// (0x2b), Equals (0x3d), Exclamation (0x21), Hashtag (0x23), LessThan (0x3c), GreaterThan
        /// (0x3e) and Question (0x3f). In this family, a low code point and an ordinary character
        /// are the same value.
        /// </summary>
        [FaIcon(0x2a, FaFamily.Solid)] Asterisk_Solid,

        [FaIcon(0x40, FaFamily.Solid)] At_Solid,

        [FaIcon(0xf5d2, FaFamily.Solid)] Atom_Solid,

        [FaIcon(0xf29e, FaFamily.Solid)] AudioDescription_Solid,

        [FaIcon(0xe0a9, FaFamily.Solid)] AustralSign_Solid,

        [FaIcon(0xf559, FaFamily.Solid)] Award_Solid,

        [FaIcon(0x42, FaFamily.Solid)] B_Solid,

        [FaIcon(0xf77c, FaFamily.Solid)] Baby_Solid,

        [FaIcon(0xf77d, FaFamily.Solid)] BabyCarriage_Solid,

        [FaIcon(0xf04a, FaFamily.Solid)] Backward_Solid,

        [FaIcon(0xf049, FaFamily.Solid)] BackwardFast_Solid,

        [FaIcon(0xf048, FaFamily.Solid)] BackwardStep_Solid,

        [FaIcon(0xf7e5, FaFamily.Solid)] Bacon_Solid,

        [FaIcon(0xe059, FaFamily.Solid)] Bacteria_Solid,

        [FaIcon(0xe05a, FaFamily.Solid)] Bacterium_Solid,

        [FaIcon(0xf290, FaFamily.Solid)] BagShopping_Solid,

        [FaIcon(0xf666, FaFamily.Solid)] Bahai_Solid,

        [FaIcon(0xe0ac, FaFamily.Solid)] BahtSign_Solid,

        [FaIcon(0xf05e, FaFamily.Solid)] Ban_Solid,

        [FaIcon(0xf54d, FaFamily.Solid)] BanSmoking_Solid,

        [FaIcon(0xf462, FaFamily.Solid)] Bandage_Solid,

        [FaIcon(0xe2e6, FaFamily.Solid)] BangladeshiTakaSign_Solid,

        [FaIcon(0xf02a, FaFamily.Solid)] Barcode_Solid,

        [FaIcon(0xf0c9, FaFamily.Solid)] Bars_Solid,

        [FaIcon(0xf828, FaFamily.Solid)] BarsProgress_Solid,

        [FaIcon(0xf550, FaFamily.Solid)] BarsStaggered_Solid,

        [FaIcon(0xf433, FaFamily.Solid)] Baseball_Solid,

        [FaIcon(0xf432, FaFamily.Solid)] BaseballBatBall_Solid,

        [FaIcon(0xf291, FaFamily.Solid)] BasketShopping_Solid,

        [FaIcon(0xf434, FaFamily.Solid)] Basketball_Solid,

        [FaIcon(0xf2cd, FaFamily.Solid)] Bath_Solid,

        /// <summary>
        /// The five battery levels use 0xf240 to 0xf244, the code point rising by one for each
        /// quarter of charge lost: Full 0xf240, ThreeQuarters 0xf241, Half 0xf242, Quarter 0xf243,
        /// and Empty, declared here as value 592, 0xf244. The code points follow the level, while
        /// the values follow the names: Empty, Full, Half, Quarter, ThreeQuarters.
        /// </summary>
        [FaIcon(0xf244, FaFamily.Solid)] BatteryEmpty_Solid,

        [FaIcon(0xf240, FaFamily.Solid)] BatteryFull_Solid,

        [FaIcon(0xf242, FaFamily.Solid)] BatteryHalf_Solid,

        [FaIcon(0xf243, FaFamily.Solid)] BatteryQuarter_Solid,

        [FaIcon(0xf241, FaFamily.Solid)] BatteryThreeQuarters_Solid,

        [FaIcon(0xf236, FaFamily.Solid)] Bed_Solid,

        [FaIcon(0xf487, FaFamily.Solid)] BedPulse_Solid,

        [FaIcon(0xf0fc, FaFamily.Solid)] BeerMugEmpty_Solid,

        /// <summary>
        /// Bell_Regular (value 600) and Bell_Solid (value 601) share 0xf0f3, and the BellSlash pair
        /// two members down shares 0xf1f6. BellConcierge_Solid sits between the pairs as a
        /// Solid-only icon with a single member, so whether a _Regular name exists must be checked
        /// here before it is used.
        /// </summary>
        [FaIcon(0xf0f3, FaFamily.Regular)] Bell_Regular,

        [FaIcon(0xf0f3, FaFamily.Solid)] Bell_Solid,

        [FaIcon(0xf562, FaFamily.Solid)] BellConcierge_Solid,

        [FaIcon(0xf1f6, FaFamily.Regular)] BellSlash_Regular,

        [FaIcon(0xf1f6, FaFamily.Solid)] BellSlash_Solid,

        [FaIcon(0xf55b, FaFamily.Solid)] BezierCurve_Solid,

        [FaIcon(0xf206, FaFamily.Solid)] Bicycle_Solid,

        [FaIcon(0xf1e5, FaFamily.Solid)] Binoculars_Solid,

        [FaIcon(0xf780, FaFamily.Solid)] Biohazard_Solid,

        [FaIcon(0xe0b4, FaFamily.Solid)] BitcoinSign_Solid,

        [FaIcon(0xf517, FaFamily.Solid)] Blender_Solid,

        [FaIcon(0xf6b6, FaFamily.Solid)] BlenderPhone_Solid,

        [FaIcon(0xf781, FaFamily.Solid)] Blog_Solid,

        [FaIcon(0xf032, FaFamily.Solid)] Bold_Solid,

        [FaIcon(0xf0e7, FaFamily.Solid)] Bolt_Solid,

        [FaIcon(0xe0b7, FaFamily.Solid)] BoltLightning_Solid,

        [FaIcon(0xf1e2, FaFamily.Solid)] Bomb_Solid,

        [FaIcon(0xf5d7, FaFamily.Solid)] Bone_Solid,

        [FaIcon(0xf55c, FaFamily.Solid)] Bong_Solid,

        [FaIcon(0xf02d, FaFamily.Solid)] Book_Solid,

        [FaIcon(0xf558, FaFamily.Solid)] BookAtlas_Solid,

        [FaIcon(0xf647, FaFamily.Solid)] BookBible_Solid,

        [FaIcon(0xe0bb, FaFamily.Solid)] BookBookmark_Solid,

        [FaIcon(0xf66a, FaFamily.Solid)] BookJournalWhills_Solid,

        [FaIcon(0xf7e6, FaFamily.Solid)] BookMedical_Solid,

        [FaIcon(0xf518, FaFamily.Solid)] BookOpen_Solid,

        [FaIcon(0xf5da, FaFamily.Solid)] BookOpenReader_Solid,

        [FaIcon(0xf687, FaFamily.Solid)] BookQuran_Solid,

        [FaIcon(0xf6b7, FaFamily.Solid)] BookSkull_Solid,

        [FaIcon(0xf827, FaFamily.Solid)] BookTanakh_Solid,

        [FaIcon(0xf02e, FaFamily.Regular)] Bookmark_Regular,

        [FaIcon(0xf02e, FaFamily.Solid)] Bookmark_Solid,

        [FaIcon(0xf84c, FaFamily.Solid)] BorderAll_Solid,

        [FaIcon(0xf850, FaFamily.Solid)] BorderNone_Solid,

        [FaIcon(0xf853, FaFamily.Solid)] BorderTopLeft_Solid,

        [FaIcon(0xe4c3, FaFamily.Solid)] BoreHole_Solid,

        [FaIcon(0xe4c4, FaFamily.Solid)] BottleDroplet_Solid,

        [FaIcon(0xe4c5, FaFamily.Solid)] BottleWater_Solid,

        [FaIcon(0xe4c6, FaFamily.Solid)] BowlFood_Solid,

        [FaIcon(0xe2eb, FaFamily.Solid)] BowlRice_Solid,

        [FaIcon(0xf436, FaFamily.Solid)] BowlingBall_Solid,

        [FaIcon(0xf466, FaFamily.Solid)] Box_Solid,

        [FaIcon(0xf187, FaFamily.Solid)] BoxArchive_Solid,

        [FaIcon(0xf49e, FaFamily.Solid)] BoxOpen_Solid,

        [FaIcon(0xe05b, FaFamily.Solid)] BoxTissue_Solid,

        [FaIcon(0xe4c7, FaFamily.Solid)] BoxesPacking_Solid,

        [FaIcon(0xf468, FaFamily.Solid)] BoxesStacked_Solid,

        [FaIcon(0xf2a1, FaFamily.Solid)] Braille_Solid,

        [FaIcon(0xf5dc, FaFamily.Solid)] Brain_Solid,

        [FaIcon(0xe46c, FaFamily.Solid)] BrazilianRealSign_Solid,

        [FaIcon(0xf7ec, FaFamily.Solid)] BreadSlice_Solid,

        [FaIcon(0xe4c8, FaFamily.Solid)] Bridge_Solid,

        /// <summary>
        /// The five Bridge members from BridgeCircleCheck to BridgeLock, with Bridge itself, use
        /// 0xe4c8 to 0xe4cc in value order. BridgeWater then takes 0xe4ce, skipping 0xe4cd, which
        /// no member in the file uses. A missing code point between neighbours is normal and does
        /// not point to a missing member.
        /// </summary>
        [FaIcon(0xe4c9, FaFamily.Solid)] BridgeCircleCheck_Solid,

        [FaIcon(0xe4ca, FaFamily.Solid)] BridgeCircleExclamation_Solid,

        [FaIcon(0xe4cb, FaFamily.Solid)] BridgeCircleXmark_Solid,

        [FaIcon(0xe4cc, FaFamily.Solid)] BridgeLock_Solid,

        [FaIcon(0xe4ce, FaFamily.Solid)] BridgeWater_Solid,

        [FaIcon(0xf0b1, FaFamily.Solid)] Briefcase_Solid,

        [FaIcon(0xf469, FaFamily.Solid)] BriefcaseMedical_Solid,

        [FaIcon(0xf51a, FaFamily.Solid)] Broom_Solid,

        [FaIcon(0xf458, FaFamily.Solid)] BroomBall_Solid,

        [FaIcon(0xf55d, FaFamily.Solid)] Brush_Solid,

        [FaIcon(0xe4cf, FaFamily.Solid)] Bucket_Solid,

        [FaIcon(0xf188, FaFamily.Solid)] Bug_Solid,

        [FaIcon(0xe490, FaFamily.Solid)] BugSlash_Solid,

        [FaIcon(0xe4d0, FaFamily.Solid)] Bugs_Solid,

        [FaIcon(0xf1ad, FaFamily.Regular)] Building_Regular,

        [FaIcon(0xf1ad, FaFamily.Solid)] Building_Solid,

        /// <summary>
        /// The eleven Building members from BuildingCircleArrowRight to BuildingWheat use 0xe4d1 to
        /// 0xe4db in value order, except BuildingColumns, which sits among them by name with
        /// 0xf19c. Within the run, the code point steps by one per member, but only if
        /// BuildingColumns is skipped.
        /// </summary>
        [FaIcon(0xe4d1, FaFamily.Solid)] BuildingCircleArrowRight_Solid,

        [FaIcon(0xe4d2, FaFamily.Solid)] BuildingCircleCheck_Solid,

        [FaIcon(0xe4d3, FaFamily.Solid)] BuildingCircleExclamation_Solid,

        [FaIcon(0xe4d4, FaFamily.Solid)] BuildingCircleXmark_Solid,

        [FaIcon(0xf19c, FaFamily.Solid)] BuildingColumns_Solid,

        [FaIcon(0xe4d5, FaFamily.Solid)] BuildingFlag_Solid,

        [FaIcon(0xe4d6, FaFamily.Solid)] BuildingLock_Solid,

        [FaIcon(0xe4d7, FaFamily.Solid)] BuildingNgo_Solid,

        [FaIcon(0xe4d8, FaFamily.Solid)] BuildingShield_Solid,

        [FaIcon(0xe4d9, FaFamily.Solid)] BuildingUn_Solid,

        [FaIcon(0xe4da, FaFamily.Solid)] BuildingUser_Solid,

        [FaIcon(0xe4db, FaFamily.Solid)] BuildingWheat_Solid,

        [FaIcon(0xf0a1, FaFamily.Solid)] Bullhorn_Solid,

        [FaIcon(0xf140, FaFamily.Solid)] Bullseye_Solid,

        [FaIcon(0xf805, FaFamily.Solid)] Burger_Solid,

        [FaIcon(0xe4dc, FaFamily.Solid)] Burst_Solid,

        [FaIcon(0xf207, FaFamily.Solid)] Bus_Solid,

        [FaIcon(0xf55e, FaFamily.Solid)] BusSimple_Solid,

        [FaIcon(0xf64a, FaFamily.Solid)] BusinessTime_Solid,

        [FaIcon(0x43, FaFamily.Solid)] C_Solid,

        [FaIcon(0xf7da, FaFamily.Solid)] CableCar_Solid,

        [FaIcon(0xf1fd, FaFamily.Solid)] CakeCandles_Solid,

        [FaIcon(0xf1ec, FaFamily.Solid)] Calculator_Solid,

        /// <summary>
        /// Calendar, CalendarCheck, CalendarDays, CalendarMinus, CalendarPlus and CalendarXmark
        /// each come as a pair, starting here at values 691 and 692 with 0xf133. CalendarDay and
        /// CalendarWeek have only Solid members. CalendarPlus, CalendarMinus, CalendarXmark and
        /// CalendarCheck use the run 0xf271 to 0xf274, which name order scatters.
        /// </summary>
        [FaIcon(0xf133, FaFamily.Regular)] Calendar_Regular,

        [FaIcon(0xf133, FaFamily.Solid)] Calendar_Solid,

        [FaIcon(0xf274, FaFamily.Regular)] CalendarCheck_Regular,

        [FaIcon(0xf274, FaFamily.Solid)] CalendarCheck_Solid,

        [FaIcon(0xf783, FaFamily.Solid)] CalendarDay_Solid,

        [FaIcon(0xf073, FaFamily.Regular)] CalendarDays_Regular,

        [FaIcon(0xf073, FaFamily.Solid)] CalendarDays_Solid,

        [FaIcon(0xf272, FaFamily.Regular)] CalendarMinus_Regular,

        [FaIcon(0xf272, FaFamily.Solid)] CalendarMinus_Solid,

        [FaIcon(0xf271, FaFamily.Regular)] CalendarPlus_Regular,

        [FaIcon(0xf271, FaFamily.Solid)] CalendarPlus_Solid,

        [FaIcon(0xf784, FaFamily.Solid)] CalendarWeek_Solid,

        [FaIcon(0xf273, FaFamily.Regular)] CalendarXmark_Regular,

        [FaIcon(0xf273, FaFamily.Solid)] CalendarXmark_Solid,

        [FaIcon(0xf030, FaFamily.Solid)] Camera_Solid,

        [FaIcon(0xf083, FaFamily.Solid)] CameraRetro_Solid,

        [FaIcon(0xe0d8, FaFamily.Solid)] CameraRotate_Solid,

        [FaIcon(0xf6bb, FaFamily.Solid)] Campground_Solid,

        [FaIcon(0xf786, FaFamily.Solid)] CandyCane_Solid,

        [FaIcon(0xf55f, FaFamily.Solid)] Cannabis_Solid,

        [FaIcon(0xf46b, FaFamily.Solid)] Capsules_Solid,

        [FaIcon(0xf1b9, FaFamily.Solid)] Car_Solid,

        [FaIcon(0xf5df, FaFamily.Solid)] CarBattery_Solid,

        [FaIcon(0xf5e1, FaFamily.Solid)] CarBurst_Solid,

        [FaIcon(0xe4dd, FaFamily.Solid)] CarOn_Solid,

        [FaIcon(0xf5de, FaFamily.Solid)] CarRear_Solid,

        [FaIcon(0xf5e4, FaFamily.Solid)] CarSide_Solid,

        [FaIcon(0xe4de, FaFamily.Solid)] CarTunnel_Solid,

        /// <summary>
        /// 0xf8ff is the last code point of the Private Use Area (U+E000 to U+F8FF) and the highest
        /// in the file. Every code point here, brand or not, is at most this, so every glyph fits
        /// in one UTF-16 char. This member is value 719.
        /// </summary>
        [FaIcon(0xf8ff, FaFamily.Solid)] Caravan_Solid,

        [FaIcon(0xf0d7, FaFamily.Solid)] CaretDown_Solid,

        [FaIcon(0xf0d9, FaFamily.Solid)] CaretLeft_Solid,

        [FaIcon(0xf0da, FaFamily.Solid)] CaretRight_Solid,

        [FaIcon(0xf0d8, FaFamily.Solid)] CaretUp_Solid,

        [FaIcon(0xf787, FaFamily.Solid)] Carrot_Solid,

        [FaIcon(0xf218, FaFamily.Solid)] CartArrowDown_Solid,

        [FaIcon(0xf474, FaFamily.Solid)] CartFlatbed_Solid,

        [FaIcon(0xf59d, FaFamily.Solid)] CartFlatbedSuitcase_Solid,

        [FaIcon(0xf217, FaFamily.Solid)] CartPlus_Solid,

        [FaIcon(0xf07a, FaFamily.Solid)] CartShopping_Solid,

        [FaIcon(0xf788, FaFamily.Solid)] CashRegister_Solid,

        [FaIcon(0xf6be, FaFamily.Solid)] Cat_Solid,

        [FaIcon(0xe0df, FaFamily.Solid)] CediSign_Solid,

        [FaIcon(0xe3f5, FaFamily.Solid)] CentSign_Solid,

        [FaIcon(0xf0a3, FaFamily.Solid)] Certificate_Solid,

        [FaIcon(0xf6c0, FaFamily.Solid)] Chair_Solid,

        [FaIcon(0xf51b, FaFamily.Solid)] Chalkboard_Solid,

        [FaIcon(0xf51c, FaFamily.Solid)] ChalkboardUser_Solid,

        [FaIcon(0xf79f, FaFamily.Solid)] ChampagneGlasses_Solid,

        [FaIcon(0xf5e7, FaFamily.Solid)] ChargingStation_Solid,

        [FaIcon(0xf1fe, FaFamily.Solid)] ChartArea_Solid,

        [FaIcon(0xf080, FaFamily.Regular)] ChartBar_Regular,

        [FaIcon(0xf080, FaFamily.Solid)] ChartBar_Solid,

        [FaIcon(0xe0e3, FaFamily.Solid)] ChartColumn_Solid,

        [FaIcon(0xe0e4, FaFamily.Solid)] ChartGantt_Solid,

        [FaIcon(0xf201, FaFamily.Solid)] ChartLine_Solid,

        [FaIcon(0xf200, FaFamily.Solid)] ChartPie_Solid,

        [FaIcon(0xe473, FaFamily.Solid)] ChartSimple_Solid,

        [FaIcon(0xf00c, FaFamily.Solid)] Check_Solid,

        [FaIcon(0xf560, FaFamily.Solid)] CheckDouble_Solid,

        [FaIcon(0xf772, FaFamily.Solid)] CheckToSlot_Solid,

        [FaIcon(0xf7ef, FaFamily.Solid)] Cheese_Solid,

        /// <summary>
        /// Chess (0xf439) and ChessBoard (0xf43c) are Solid only, while the six pieces come as
        /// pairs at 0xf43a, 0xf43f, 0xf441, 0xf443, 0xf445 and 0xf447. Chess_Solid is value 752,
        /// and the pieces fill values 753 to 765 around ChessBoard.
        /// </summary>
        [FaIcon(0xf439, FaFamily.Solid)] Chess_Solid,

        [FaIcon(0xf43a, FaFamily.Regular)] ChessBishop_Regular,

        [FaIcon(0xf43a, FaFamily.Solid)] ChessBishop_Solid,

        [FaIcon(0xf43c, FaFamily.Solid)] ChessBoard_Solid,

        [FaIcon(0xf43f, FaFamily.Regular)] ChessKing_Regular,

        [FaIcon(0xf43f, FaFamily.Solid)] ChessKing_Solid,

        [FaIcon(0xf441, FaFamily.Regular)] ChessKnight_Regular,

        [FaIcon(0xf441, FaFamily.Solid)] ChessKnight_Solid,

        [FaIcon(0xf443, FaFamily.Regular)] ChessPawn_Regular,

        [FaIcon(0xf443, FaFamily.Solid)] ChessPawn_Solid,

        [FaIcon(0xf445, FaFamily.Regular)] ChessQueen_Regular,

        [FaIcon(0xf445, FaFamily.Solid)] ChessQueen_Solid,

        [FaIcon(0xf447, FaFamily.Regular)] ChessRook_Regular,

        [FaIcon(0xf447, FaFamily.Solid)] ChessRook_Solid,

        /// <summary>
        /// The solid chevrons hold the values 766 (Down), 767 (Left), 768 (Right) and 769 (Up),
        /// with code points 0xf078, 0xf053, 0xf054 and 0xf077. Three of them are copied by the
        /// aliases at the end of the enum, which take the same values, so adding or removing a
        /// member above this point moves the aliases with them. ChevronLeft_Solid has no alias.
        /// </summary>
        [FaIcon(0xf078, FaFamily.Solid)] ChevronDown_Solid,

        [FaIcon(0xf053, FaFamily.Solid)] ChevronLeft_Solid,

        [FaIcon(0xf054, FaFamily.Solid)] ChevronRight_Solid,

        [FaIcon(0xf077, FaFamily.Solid)] ChevronUp_Solid,

        [FaIcon(0xf1ae, FaFamily.Solid)] Child_Solid,

        [FaIcon(0xe4e0, FaFamily.Solid)] ChildCombatant_Solid,

        [FaIcon(0xe59c, FaFamily.Solid)] ChildDress_Solid,

        [FaIcon(0xe59d, FaFamily.Solid)] ChildReaching_Solid,

        [FaIcon(0xe4e1, FaFamily.Solid)] Children_Solid,

        [FaIcon(0xf51d, FaFamily.Solid)] Church_Solid,

        /// <summary>
        /// Circle_Regular and Circle_Solid share 0xf111 (values 776 and 777). The many
        /// Circle-prefixed names that follow are separate glyphs. Only those that also come in a
        /// Regular form appear as pairs, such as CircleCheck at 0xf058, while others, such as
        /// CircleArrowDown, have only a Solid member.
        /// </summary>
        [FaIcon(0xf111, FaFamily.Regular)] Circle_Regular,

        [FaIcon(0xf111, FaFamily.Solid)] Circle_Solid,

        [FaIcon(0xf0ab, FaFamily.Solid)] CircleArrowDown_Solid,

        [FaIcon(0xf0a8, FaFamily.Solid)] CircleArrowLeft_Solid,

        [FaIcon(0xf0a9, FaFamily.Solid)] CircleArrowRight_Solid,

        [FaIcon(0xf0aa, FaFamily.Solid)] CircleArrowUp_Solid,

        [FaIcon(0xf058, FaFamily.Regular)] CircleCheck_Regular,

        [FaIcon(0xf058, FaFamily.Solid)] CircleCheck_Solid,

        [FaIcon(0xf13a, FaFamily.Solid)] CircleChevronDown_Solid,

        [FaIcon(0xf137, FaFamily.Solid)] CircleChevronLeft_Solid,

        [FaIcon(0xf138, FaFamily.Solid)] CircleChevronRight_Solid,

        [FaIcon(0xf139, FaFamily.Solid)] CircleChevronUp_Solid,

        [FaIcon(0xf4b9, FaFamily.Solid)] CircleDollarToSlot_Solid,

        [FaIcon(0xf192, FaFamily.Regular)] CircleDot_Regular,

        [FaIcon(0xf192, FaFamily.Solid)] CircleDot_Solid,

        [FaIcon(0xf358, FaFamily.Regular)] CircleDown_Regular,

        [FaIcon(0xf358, FaFamily.Solid)] CircleDown_Solid,

        [FaIcon(0xf06a, FaFamily.Solid)] CircleExclamation_Solid,

        [FaIcon(0xf47e, FaFamily.Solid)] CircleH_Solid,

        [FaIcon(0xf042, FaFamily.Solid)] CircleHalfStroke_Solid,

        [FaIcon(0xf05a, FaFamily.Solid)] CircleInfo_Solid,

        [FaIcon(0xf359, FaFamily.Regular)] CircleLeft_Regular,

        [FaIcon(0xf359, FaFamily.Solid)] CircleLeft_Solid,

        [FaIcon(0xf056, FaFamily.Solid)] CircleMinus_Solid,

        [FaIcon(0xe4e2, FaFamily.Solid)] CircleNodes_Solid,

        [FaIcon(0xf1ce, FaFamily.Solid)] CircleNotch_Solid,

        [FaIcon(0xf28b, FaFamily.Regular)] CirclePause_Regular,

        [FaIcon(0xf28b, FaFamily.Solid)] CirclePause_Solid,

        [FaIcon(0xf144, FaFamily.Regular)] CirclePlay_Regular,

        [FaIcon(0xf144, FaFamily.Solid)] CirclePlay_Solid,

        [FaIcon(0xf055, FaFamily.Solid)] CirclePlus_Solid,

        [FaIcon(0xf059, FaFamily.Regular)] CircleQuestion_Regular,

        [FaIcon(0xf059, FaFamily.Solid)] CircleQuestion_Solid,

        [FaIcon(0xf7ba, FaFamily.Solid)] CircleRadiation_Solid,

        [FaIcon(0xf35a, FaFamily.Regular)] CircleRight_Regular,

        [FaIcon(0xf35a, FaFamily.Solid)] CircleRight_Solid,

        [FaIcon(0xf28d, FaFamily.Regular)] CircleStop_Regular,

        [FaIcon(0xf28d, FaFamily.Solid)] CircleStop_Solid,

        [FaIcon(0xf35b, FaFamily.Regular)] CircleUp_Regular,

        [FaIcon(0xf35b, FaFamily.Solid)] CircleUp_Solid,

        [FaIcon(0xf2bd, FaFamily.Regular)] CircleUser_Regular,

        [FaIcon(0xf2bd, FaFamily.Solid)] CircleUser_Solid,

        [FaIcon(0xf057, FaFamily.Regular)] CircleXmark_Regular,

        [FaIcon(0xf057, FaFamily.Solid)] CircleXmark_Solid,

        [FaIcon(0xf64f, FaFamily.Solid)] City_Solid,

        [FaIcon(0xe131, FaFamily.Solid)] Clapperboard_Solid,

        [FaIcon(0xf328, FaFamily.Regular)] Clipboard_Regular,

        [FaIcon(0xf328, FaFamily.Solid)] Clipboard_Solid,

        [FaIcon(0xf46c, FaFamily.Solid)] ClipboardCheck_Solid,

        [FaIcon(0xf46d, FaFamily.Solid)] ClipboardList_Solid,

        [FaIcon(0xe4e3, FaFamily.Solid)] ClipboardQuestion_Solid,

        [FaIcon(0xf7f3, FaFamily.Solid)] ClipboardUser_Solid,

        [FaIcon(0xf017, FaFamily.Regular)] Clock_Regular,

        [FaIcon(0xf017, FaFamily.Solid)] Clock_Solid,

        [FaIcon(0xf1da, FaFamily.Solid)] ClockRotateLeft_Solid,

        [FaIcon(0xf24d, FaFamily.Regular)] Clone_Regular,

        [FaIcon(0xf24d, FaFamily.Solid)] Clone_Solid,

        [FaIcon(0xf20a, FaFamily.Regular)] ClosedCaptioning_Regular,

        [FaIcon(0xf20a, FaFamily.Solid)] ClosedCaptioning_Solid,

        [FaIcon(0xf0c2, FaFamily.Solid)] Cloud_Solid,

        [FaIcon(0xf0ed, FaFamily.Solid)] CloudArrowDown_Solid,

        [FaIcon(0xf0ee, FaFamily.Solid)] CloudArrowUp_Solid,

        [FaIcon(0xf76c, FaFamily.Solid)] CloudBolt_Solid,

        [FaIcon(0xf73b, FaFamily.Solid)] CloudMeatball_Solid,

        [FaIcon(0xf6c3, FaFamily.Solid)] CloudMoon_Solid,

        [FaIcon(0xf73c, FaFamily.Solid)] CloudMoonRain_Solid,

        [FaIcon(0xf73d, FaFamily.Solid)] CloudRain_Solid,

        [FaIcon(0xf740, FaFamily.Solid)] CloudShowersHeavy_Solid,

        [FaIcon(0xe4e4, FaFamily.Solid)] CloudShowersWater_Solid,

        [FaIcon(0xf6c4, FaFamily.Solid)] CloudSun_Solid,

        [FaIcon(0xf743, FaFamily.Solid)] CloudSunRain_Solid,

        [FaIcon(0xe139, FaFamily.Solid)] Clover_Solid,

        [FaIcon(0xf121, FaFamily.Solid)] Code_Solid,

        [FaIcon(0xf126, FaFamily.Solid)] CodeBranch_Solid,

        [FaIcon(0xf386, FaFamily.Solid)] CodeCommit_Solid,

        [FaIcon(0xe13a, FaFamily.Solid)] CodeCompare_Solid,

        [FaIcon(0xe13b, FaFamily.Solid)] CodeFork_Solid,

        [FaIcon(0xf387, FaFamily.Solid)] CodeMerge_Solid,

        [FaIcon(0xe13c, FaFamily.Solid)] CodePullRequest_Solid,

        [FaIcon(0xf51e, FaFamily.Solid)] Coins_Solid,

        [FaIcon(0xe140, FaFamily.Solid)] ColonSign_Solid,

        /// <summary>
        /// Comment, CommentDots and Comments come as pairs (0xf075, 0xf4ad, 0xf086), while
        /// CommentDollar, CommentMedical, CommentSlash, CommentSms and CommentsDollar are Solid
        /// only. Comment_Regular is value 857, and the pairs and single members interleave by name
        /// up to value 867.
        /// </summary>
        [FaIcon(0xf075, FaFamily.Regular)] Comment_Regular,

        [FaIcon(0xf075, FaFamily.Solid)] Comment_Solid,

        [FaIcon(0xf651, FaFamily.Solid)] CommentDollar_Solid,

        [FaIcon(0xf4ad, FaFamily.Regular)] CommentDots_Regular,

        [FaIcon(0xf4ad, FaFamily.Solid)] CommentDots_Solid,

        [FaIcon(0xf7f5, FaFamily.Solid)] CommentMedical_Solid,

        [FaIcon(0xf4b3, FaFamily.Solid)] CommentSlash_Solid,

        [FaIcon(0xf7cd, FaFamily.Solid)] CommentSms_Solid,

        [FaIcon(0xf086, FaFamily.Regular)] Comments_Regular,

        [FaIcon(0xf086, FaFamily.Solid)] Comments_Solid,

        [FaIcon(0xf653, FaFamily.Solid)] CommentsDollar_Solid,

        [FaIcon(0xf51f, FaFamily.Solid)] CompactDisc_Solid,

        [FaIcon(0xf14e, FaFamily.Regular)] Compass_Regular,

        [FaIcon(0xf14e, FaFamily.Solid)] Compass_Solid,

        [FaIcon(0xf568, FaFamily.Solid)] CompassDrafting_Solid,

        [FaIcon(0xf066, FaFamily.Solid)] Compress_Solid,

        [FaIcon(0xe4e5, FaFamily.Solid)] Computer_Solid,

        [FaIcon(0xf8cc, FaFamily.Solid)] ComputerMouse_Solid,

        [FaIcon(0xf563, FaFamily.Solid)] Cookie_Solid,

        [FaIcon(0xf564, FaFamily.Solid)] CookieBite_Solid,

        [FaIcon(0xf0c5, FaFamily.Regular)] Copy_Regular,

        [FaIcon(0xf0c5, FaFamily.Solid)] Copy_Solid,

        [FaIcon(0xf1f9, FaFamily.Regular)] Copyright_Regular,

        [FaIcon(0xf1f9, FaFamily.Solid)] Copyright_Solid,

        [FaIcon(0xf4b8, FaFamily.Solid)] Couch_Solid,

        [FaIcon(0xf6c8, FaFamily.Solid)] Cow_Solid,

        [FaIcon(0xf09d, FaFamily.Regular)] CreditCard_Regular,

        [FaIcon(0xf09d, FaFamily.Solid)] CreditCard_Solid,

        [FaIcon(0xf125, FaFamily.Solid)] Crop_Solid,

        [FaIcon(0xf565, FaFamily.Solid)] CropSimple_Solid,

        [FaIcon(0xf654, FaFamily.Solid)] Cross_Solid,

        [FaIcon(0xf05b, FaFamily.Solid)] Crosshairs_Solid,

        [FaIcon(0xf520, FaFamily.Solid)] Crow_Solid,

        [FaIcon(0xf521, FaFamily.Solid)] Crown_Solid,

        [FaIcon(0xf7f7, FaFamily.Solid)] Crutch_Solid,

        [FaIcon(0xe152, FaFamily.Solid)] CruzeiroSign_Solid,

        [FaIcon(0xf1b2, FaFamily.Solid)] Cube_Solid,

        [FaIcon(0xf1b3, FaFamily.Solid)] Cubes_Solid,

        [FaIcon(0xe4e6, FaFamily.Solid)] CubesStacked_Solid,

        [FaIcon(0x44, FaFamily.Solid)] D_Solid,

        [FaIcon(0xf1c0, FaFamily.Solid)] Database_Solid,

        [FaIcon(0xf55a, FaFamily.Solid)] DeleteLeft_Solid,

        [FaIcon(0xf747, FaFamily.Solid)] Democrat_Solid,

        [FaIcon(0xf390, FaFamily.Solid)] Desktop_Solid,

        [FaIcon(0xf655, FaFamily.Solid)] Dharmachakra_Solid,

        [FaIcon(0xe476, FaFamily.Solid)] DiagramNext_Solid,

        [FaIcon(0xe477, FaFamily.Solid)] DiagramPredecessor_Solid,

        [FaIcon(0xf542, FaFamily.Solid)] DiagramProject_Solid,

        [FaIcon(0xe47a, FaFamily.Solid)] DiagramSuccessor_Solid,

        [FaIcon(0xf219, FaFamily.Solid)] Diamond_Solid,

        [FaIcon(0xf5eb, FaFamily.Solid)] DiamondTurnRight_Solid,

        [FaIcon(0xf522, FaFamily.Solid)] Dice_Solid,

        [FaIcon(0xf6cf, FaFamily.Solid)] DiceD20_Solid,

        [FaIcon(0xf6d1, FaFamily.Solid)] DiceD6_Solid,

        [FaIcon(0xf523, FaFamily.Solid)] DiceFive_Solid,

        [FaIcon(0xf524, FaFamily.Solid)] DiceFour_Solid,

        [FaIcon(0xf525, FaFamily.Solid)] DiceOne_Solid,

        [FaIcon(0xf526, FaFamily.Solid)] DiceSix_Solid,

        [FaIcon(0xf527, FaFamily.Solid)] DiceThree_Solid,

        [FaIcon(0xf528, FaFamily.Solid)] DiceTwo_Solid,

        [FaIcon(0xf7fa, FaFamily.Solid)] Disease_Solid,

        [FaIcon(0xe163, FaFamily.Solid)] Display_Solid,

        [FaIcon(0xf529, FaFamily.Solid)] Divide_Solid,

        [FaIcon(0xf471, FaFamily.Solid)] Dna_Solid,

        [FaIcon(0xf6d3, FaFamily.Solid)] Dog_Solid,

        [FaIcon(0x24, FaFamily.Solid)] DollarSign_Solid,

        /// <summary>
        /// Dolly_Solid is value 923, with code point 0xf472. The member declared next reuses both
        /// the code point and the family, so the two differ only in the extra attribute arguments.
        /// </summary>
        [FaIcon(0xf472, FaFamily.Solid)] Dolly_Solid,

        /// <summary>
        /// This member is value 924. Its attribute adds three arguments, 0d, true and false, which
        /// the two-argument form used elsewhere leaves out. With code point and family equal to
        /// Dolly_Solid's, those three arguments are the only thing that can make its picture
        /// differ. It is declared inside the list, so every member after it has a value one higher
        /// than it would have without it.
        /// </summary>
        [FaIcon(0xf472, FaFamily.Solid, 0d, true, false)] Dolly_Solid_Mirrowed,

        [FaIcon(0xe169, FaFamily.Solid)] DongSign_Solid,

        [FaIcon(0xf52a, FaFamily.Solid)] DoorClosed_Solid,

        [FaIcon(0xf52b, FaFamily.Solid)] DoorOpen_Solid,

        [FaIcon(0xf4ba, FaFamily.Solid)] Dove_Solid,

        [FaIcon(0xf422, FaFamily.Solid)] DownLeftAndUpRightToCenter_Solid,

        [FaIcon(0xf309, FaFamily.Solid)] DownLong_Solid,

        /// <summary>
        /// Download_Solid (0xf019, value 931) is followed by a second member with the same code
        /// point and family.
        /// </summary>
        [FaIcon(0xf019, FaFamily.Solid)] Download_Solid,

        /// <summary>
        /// This member is value 932. Its extra arguments are 180d, false and false, against 0d,
        /// true and false on the member at value 924: the double differs here, the first boolean
        /// there, and these arguments alone separate this member from Download_Solid. The two are
        /// the only members that pass more than two arguments, and each such variant is a whole
        /// enum member that moves every later value by one.
        /// </summary>
        [FaIcon(0xf019, FaFamily.Solid, 180d, false, false)] Download_Solid_Rotated_180,

        [FaIcon(0xf6d5, FaFamily.Solid)] Dragon_Solid,

        [FaIcon(0xf5ee, FaFamily.Solid)] DrawPolygon_Solid,

        [FaIcon(0xf043, FaFamily.Solid)] Droplet_Solid,

        [FaIcon(0xf5c7, FaFamily.Solid)] DropletSlash_Solid,

        [FaIcon(0xf569, FaFamily.Solid)] Drum_Solid,

        [FaIcon(0xf56a, FaFamily.Solid)] DrumSteelpan_Solid,

        [FaIcon(0xf6d7, FaFamily.Solid)] DrumstickBite_Solid,

        [FaIcon(0xf44b, FaFamily.Solid)] Dumbbell_Solid,

        [FaIcon(0xf793, FaFamily.Solid)] Dumpster_Solid,

        [FaIcon(0xf794, FaFamily.Solid)] DumpsterFire_Solid,

        [FaIcon(0xf6d9, FaFamily.Solid)] Dungeon_Solid,

        [FaIcon(0x45, FaFamily.Solid)] E_Solid,

        [FaIcon(0xf2a4, FaFamily.Solid)] EarDeaf_Solid,

        [FaIcon(0xf2a2, FaFamily.Solid)] EarListen_Solid,

        [FaIcon(0xf57c, FaFamily.Solid)] EarthAfrica_Solid,

        [FaIcon(0xf57d, FaFamily.Solid)] EarthAmericas_Solid,

        [FaIcon(0xf57e, FaFamily.Solid)] EarthAsia_Solid,

        [FaIcon(0xf7a2, FaFamily.Solid)] EarthEurope_Solid,

        [FaIcon(0xe47b, FaFamily.Solid)] EarthOceania_Solid,

        [FaIcon(0xf7fb, FaFamily.Solid)] Egg_Solid,

        [FaIcon(0xf052, FaFamily.Solid)] Eject_Solid,

        [FaIcon(0xe16d, FaFamily.Solid)] Elevator_Solid,

        [FaIcon(0xf141, FaFamily.Solid)] Ellipsis_Solid,

        [FaIcon(0xf142, FaFamily.Solid)] EllipsisVertical_Solid,

        [FaIcon(0xf0e0, FaFamily.Regular)] Envelope_Regular,

        [FaIcon(0xf0e0, FaFamily.Solid)] Envelope_Solid,

        [FaIcon(0xe4e8, FaFamily.Solid)] EnvelopeCircleCheck_Solid,

        [FaIcon(0xf2b6, FaFamily.Regular)] EnvelopeOpen_Regular,

        [FaIcon(0xf2b6, FaFamily.Solid)] EnvelopeOpen_Solid,

        [FaIcon(0xf658, FaFamily.Solid)] EnvelopeOpenText_Solid,

        [FaIcon(0xf674, FaFamily.Solid)] EnvelopesBulk_Solid,

        [FaIcon(0x3d, FaFamily.Solid)] Equals_Solid,

        [FaIcon(0xf12d, FaFamily.Solid)] Eraser_Solid,

        [FaIcon(0xf796, FaFamily.Solid)] Ethernet_Solid,

        [FaIcon(0xf153, FaFamily.Solid)] EuroSign_Solid,

        /// <summary>
        /// 0x21, the ASCII code of '!', is the lowest non-zero code point in the file; only None's
        /// 0 is lower. This member is value 968.
        /// </summary>
        [FaIcon(0x21, FaFamily.Solid)] Exclamation_Solid,

        [FaIcon(0xf065, FaFamily.Solid)] Expand_Solid,

        [FaIcon(0xe4e9, FaFamily.Solid)] Explosion_Solid,

        [FaIcon(0xf06e, FaFamily.Regular)] Eye_Regular,

        [FaIcon(0xf06e, FaFamily.Solid)] Eye_Solid,

        [FaIcon(0xf1fb, FaFamily.Solid)] EyeDropper_Solid,

        [FaIcon(0xf2a8, FaFamily.Solid)] EyeLowVision_Solid,

        [FaIcon(0xf070, FaFamily.Regular)] EyeSlash_Regular,

        [FaIcon(0xf070, FaFamily.Solid)] EyeSlash_Solid,

        [FaIcon(0x46, FaFamily.Solid)] F_Solid,

        /// <summary>
        /// The Face icons form a run of 36 Regular and Solid pairs, values 978 to 1049. Each face
        /// appears as a _Regular member at an even value and its _Solid twin at the next odd value,
        /// both with one code point; FaceAngry, for example, is 978 and 979 with 0xf556. A single
        /// insertion above shifts the parity as well as the numbers.
        /// </summary>
        [FaIcon(0xf556, FaFamily.Regular)] FaceAngry_Regular,

        [FaIcon(0xf556, FaFamily.Solid)] FaceAngry_Solid,

        [FaIcon(0xf567, FaFamily.Regular)] FaceDizzy_Regular,

        [FaIcon(0xf567, FaFamily.Solid)] FaceDizzy_Solid,

        [FaIcon(0xf579, FaFamily.Regular)] FaceFlushed_Regular,

        [FaIcon(0xf579, FaFamily.Solid)] FaceFlushed_Solid,

        [FaIcon(0xf119, FaFamily.Regular)] FaceFrown_Regular,

        [FaIcon(0xf119, FaFamily.Solid)] FaceFrown_Solid,

        [FaIcon(0xf57a, FaFamily.Regular)] FaceFrownOpen_Regular,

        [FaIcon(0xf57a, FaFamily.Solid)] FaceFrownOpen_Solid,

        [FaIcon(0xf57f, FaFamily.Regular)] FaceGrimace_Regular,

        [FaIcon(0xf57f, FaFamily.Solid)] FaceGrimace_Solid,

        [FaIcon(0xf580, FaFamily.Regular)] FaceGrin_Regular,

        [FaIcon(0xf580, FaFamily.Solid)] FaceGrin_Solid,

        [FaIcon(0xf582, FaFamily.Regular)] FaceGrinBeam_Regular,

        [FaIcon(0xf582, FaFamily.Solid)] FaceGrinBeam_Solid,

        [FaIcon(0xf583, FaFamily.Regular)] FaceGrinBeamSweat_Regular,

        [FaIcon(0xf583, FaFamily.Solid)] FaceGrinBeamSweat_Solid,

        [FaIcon(0xf584, FaFamily.Regular)] FaceGrinHearts_Regular,

        [FaIcon(0xf584, FaFamily.Solid)] FaceGrinHearts_Solid,

        [FaIcon(0xf585, FaFamily.Regular)] FaceGrinSquint_Regular,

        [FaIcon(0xf585, FaFamily.Solid)] FaceGrinSquint_Solid,

        [FaIcon(0xf586, FaFamily.Regular)] FaceGrinSquintTears_Regular,

        [FaIcon(0xf586, FaFamily.Solid)] FaceGrinSquintTears_Solid,

        [FaIcon(0xf587, FaFamily.Regular)] FaceGrinStars_Regular,

        [FaIcon(0xf587, FaFamily.Solid)] FaceGrinStars_Solid,

        [FaIcon(0xf588, FaFamily.Regular)] FaceGrinTears_Regular,

        [FaIcon(0xf588, FaFamily.Solid)] FaceGrinTears_Solid,

        [FaIcon(0xf589, FaFamily.Regular)] FaceGrinTongue_Regular,

        [FaIcon(0xf589, FaFamily.Solid)] FaceGrinTongue_Solid,

        [FaIcon(0xf58a, FaFamily.Regular)] FaceGrinTongueSquint_Regular,

        [FaIcon(0xf58a, FaFamily.Solid)] FaceGrinTongueSquint_Solid,

        [FaIcon(0xf58b, FaFamily.Regular)] FaceGrinTongueWink_Regular,

        [FaIcon(0xf58b, FaFamily.Solid)] FaceGrinTongueWink_Solid,

        [FaIcon(0xf581, FaFamily.Regular)] FaceGrinWide_Regular,

        [FaIcon(0xf581, FaFamily.Solid)] FaceGrinWide_Solid,

        [FaIcon(0xf58c, FaFamily.Regular)] FaceGrinWink_Regular,

        [FaIcon(0xf58c, FaFamily.Solid)] FaceGrinWink_Solid,

        [FaIcon(0xf596, FaFamily.Regular)] FaceKiss_Regular,

        [FaIcon(0xf596, FaFamily.Solid)] FaceKiss_Solid,

        [FaIcon(0xf597, FaFamily.Regular)] FaceKissBeam_Regular,

        [FaIcon(0xf597, FaFamily.Solid)] FaceKissBeam_Solid,

        [FaIcon(0xf598, FaFamily.Regular)] FaceKissWinkHeart_Regular,

        [FaIcon(0xf598, FaFamily.Solid)] FaceKissWinkHeart_Solid,

        [FaIcon(0xf599, FaFamily.Regular)] FaceLaugh_Regular,

        [FaIcon(0xf599, FaFamily.Solid)] FaceLaugh_Solid,

        [FaIcon(0xf59a, FaFamily.Regular)] FaceLaughBeam_Regular,

        [FaIcon(0xf59a, FaFamily.Solid)] FaceLaughBeam_Solid,

        [FaIcon(0xf59b, FaFamily.Regular)] FaceLaughSquint_Regular,

        [FaIcon(0xf59b, FaFamily.Solid)] FaceLaughSquint_Solid,

        [FaIcon(0xf59c, FaFamily.Regular)] FaceLaughWink_Regular,

        [FaIcon(0xf59c, FaFamily.Solid)] FaceLaughWink_Solid,

        [FaIcon(0xf11a, FaFamily.Regular)] FaceMeh_Regular,

        [FaIcon(0xf11a, FaFamily.Solid)] FaceMeh_Solid,

        [FaIcon(0xf5a4, FaFamily.Regular)] FaceMehBlank_Regular,

        [FaIcon(0xf5a4, FaFamily.Solid)] FaceMehBlank_Solid,

        [FaIcon(0xf5a5, FaFamily.Regular)] FaceRollingEyes_Regular,

        [FaIcon(0xf5a5, FaFamily.Solid)] FaceRollingEyes_Solid,

        [FaIcon(0xf5b3, FaFamily.Regular)] FaceSadCry_Regular,

        [FaIcon(0xf5b3, FaFamily.Solid)] FaceSadCry_Solid,

        [FaIcon(0xf5b4, FaFamily.Regular)] FaceSadTear_Regular,

        [FaIcon(0xf5b4, FaFamily.Solid)] FaceSadTear_Solid,

        [FaIcon(0xf118, FaFamily.Regular)] FaceSmile_Regular,

        [FaIcon(0xf118, FaFamily.Solid)] FaceSmile_Solid,

        [FaIcon(0xf5b8, FaFamily.Regular)] FaceSmileBeam_Regular,

        [FaIcon(0xf5b8, FaFamily.Solid)] FaceSmileBeam_Solid,

        [FaIcon(0xf4da, FaFamily.Regular)] FaceSmileWink_Regular,

        [FaIcon(0xf4da, FaFamily.Solid)] FaceSmileWink_Solid,

        [FaIcon(0xf5c2, FaFamily.Regular)] FaceSurprise_Regular,

        [FaIcon(0xf5c2, FaFamily.Solid)] FaceSurprise_Solid,

        [FaIcon(0xf5c8, FaFamily.Regular)] FaceTired_Regular,

        [FaIcon(0xf5c8, FaFamily.Solid)] FaceTired_Solid,

        [FaIcon(0xf863, FaFamily.Solid)] Fan_Solid,

        [FaIcon(0xe005, FaFamily.Solid)] Faucet_Solid,

        [FaIcon(0xe006, FaFamily.Solid)] FaucetDrip_Solid,

        [FaIcon(0xf1ac, FaFamily.Solid)] Fax_Solid,

        [FaIcon(0xf52d, FaFamily.Solid)] Feather_Solid,

        [FaIcon(0xf56b, FaFamily.Solid)] FeatherPointed_Solid,

        [FaIcon(0xe4ea, FaFamily.Solid)] Ferry_Solid,

        /// <summary>
        /// File_Regular and File_Solid share 0xf15b (values 1057 and 1058). Among the File-prefixed
        /// icons that follow, those with a Regular form keep the pairing (FileAudio, FileCode,
        /// FileExcel and others), while Solid-only ones such as FileArrowDown have a single member.
        /// </summary>
        [FaIcon(0xf15b, FaFamily.Regular)] File_Regular,

        [FaIcon(0xf15b, FaFamily.Solid)] File_Solid,

        [FaIcon(0xf56d, FaFamily.Solid)] FileArrowDown_Solid,

        [FaIcon(0xf574, FaFamily.Solid)] FileArrowUp_Solid,

        [FaIcon(0xf1c7, FaFamily.Regular)] FileAudio_Regular,

        [FaIcon(0xf1c7, FaFamily.Solid)] FileAudio_Solid,

        [FaIcon(0xe5a0, FaFamily.Solid)] FileCircleCheck_Solid,

        [FaIcon(0xe4eb, FaFamily.Solid)] FileCircleExclamation_Solid,

        [FaIcon(0xe4ed, FaFamily.Solid)] FileCircleMinus_Solid,

        [FaIcon(0xe494, FaFamily.Solid)] FileCirclePlus_Solid,

        [FaIcon(0xe4ef, FaFamily.Solid)] FileCircleQuestion_Solid,

        [FaIcon(0xe5a1, FaFamily.Solid)] FileCircleXmark_Solid,

        [FaIcon(0xf1c9, FaFamily.Regular)] FileCode_Regular,

        [FaIcon(0xf1c9, FaFamily.Solid)] FileCode_Solid,

        [FaIcon(0xf56c, FaFamily.Solid)] FileContract_Solid,

        [FaIcon(0xf6dd, FaFamily.Solid)] FileCsv_Solid,

        [FaIcon(0xf1c3, FaFamily.Regular)] FileExcel_Regular,

        [FaIcon(0xf1c3, FaFamily.Solid)] FileExcel_Solid,

        [FaIcon(0xf56e, FaFamily.Solid)] FileExport_Solid,

        [FaIcon(0xf1c5, FaFamily.Regular)] FileImage_Regular,

        [FaIcon(0xf1c5, FaFamily.Solid)] FileImage_Solid,

        [FaIcon(0xf56f, FaFamily.Solid)] FileImport_Solid,

        [FaIcon(0xf570, FaFamily.Solid)] FileInvoice_Solid,

        [FaIcon(0xf571, FaFamily.Solid)] FileInvoiceDollar_Solid,

        [FaIcon(0xf15c, FaFamily.Regular)] FileLines_Regular,

        [FaIcon(0xf15c, FaFamily.Solid)] FileLines_Solid,

        [FaIcon(0xf477, FaFamily.Solid)] FileMedical_Solid,

        [FaIcon(0xf1c1, FaFamily.Regular)] FilePdf_Regular,

        [FaIcon(0xf1c1, FaFamily.Solid)] FilePdf_Solid,

        [FaIcon(0xf31c, FaFamily.Solid)] FilePen_Solid,

        [FaIcon(0xf1c4, FaFamily.Regular)] FilePowerpoint_Regular,

        [FaIcon(0xf1c4, FaFamily.Solid)] FilePowerpoint_Solid,

        [FaIcon(0xf572, FaFamily.Solid)] FilePrescription_Solid,

        [FaIcon(0xe4f0, FaFamily.Solid)] FileShield_Solid,

        [FaIcon(0xf573, FaFamily.Solid)] FileSignature_Solid,

        [FaIcon(0xf1c8, FaFamily.Regular)] FileVideo_Regular,

        [FaIcon(0xf1c8, FaFamily.Solid)] FileVideo_Solid,

        [FaIcon(0xf478, FaFamily.Solid)] FileWaveform_Solid,

        [FaIcon(0xf1c2, FaFamily.Regular)] FileWord_Regular,

        [FaIcon(0xf1c2, FaFamily.Solid)] FileWord_Solid,

        [FaIcon(0xf1c6, FaFamily.Regular)] FileZipper_Regular,

        [FaIcon(0xf1c6, FaFamily.Solid)] FileZipper_Solid,

        [FaIcon(0xf575, FaFamily.Solid)] Fill_Solid,

        [FaIcon(0xf576, FaFamily.Solid)] FillDrip_Solid,

        [FaIcon(0xf008, FaFamily.Solid)] Film_Solid,

        [FaIcon(0xf0b0, FaFamily.Solid)] Filter_Solid,

        [FaIcon(0xf662, FaFamily.Solid)] FilterCircleDollar_Solid,

        [FaIcon(0xe17b, FaFamily.Solid)] FilterCircleXmark_Solid,

        [FaIcon(0xf577, FaFamily.Solid)] Fingerprint_Solid,

        [FaIcon(0xf06d, FaFamily.Solid)] Fire_Solid,

        [FaIcon(0xe4f1, FaFamily.Solid)] FireBurner_Solid,

        [FaIcon(0xf134, FaFamily.Solid)] FireExtinguisher_Solid,

        [FaIcon(0xf7e4, FaFamily.Solid)] FireFlameCurved_Solid,

        [FaIcon(0xf46a, FaFamily.Solid)] FireFlameSimple_Solid,

        [FaIcon(0xf578, FaFamily.Solid)] Fish_Solid,

        [FaIcon(0xe4f2, FaFamily.Solid)] FishFins_Solid,

        [FaIcon(0xf024, FaFamily.Regular)] Flag_Regular,

        [FaIcon(0xf024, FaFamily.Solid)] Flag_Solid,

        [FaIcon(0xf11e, FaFamily.Solid)] FlagCheckered_Solid,

        [FaIcon(0xf74d, FaFamily.Solid)] FlagUsa_Solid,

        [FaIcon(0xf0c3, FaFamily.Solid)] Flask_Solid,

        [FaIcon(0xe4f3, FaFamily.Solid)] FlaskVial_Solid,

        [FaIcon(0xf0c7, FaFamily.Regular)] FloppyDisk_Regular,

        [FaIcon(0xf0c7, FaFamily.Solid)] FloppyDisk_Solid,

        [FaIcon(0xe184, FaFamily.Solid)] FlorinSign_Solid,

        /// <summary>
        /// Folder, FolderClosed and FolderOpen come as pairs (0xf07b, 0xe185, 0xf07c), while
        /// FolderMinus, FolderPlus and FolderTree have only Solid members. Folder_Regular is value
        /// 1122, and FolderTree_Solid ends the group at value 1130.
        /// </summary>
        [FaIcon(0xf07b, FaFamily.Regular)] Folder_Regular,

        [FaIcon(0xf07b, FaFamily.Solid)] Folder_Solid,

        [FaIcon(0xe185, FaFamily.Regular)] FolderClosed_Regular,

        [FaIcon(0xe185, FaFamily.Solid)] FolderClosed_Solid,

        [FaIcon(0xf65d, FaFamily.Solid)] FolderMinus_Solid,

        [FaIcon(0xf07c, FaFamily.Regular)] FolderOpen_Regular,

        [FaIcon(0xf07c, FaFamily.Solid)] FolderOpen_Solid,

        [FaIcon(0xf65e, FaFamily.Solid)] FolderPlus_Solid,

        [FaIcon(0xf802, FaFamily.Solid)] FolderTree_Solid,

        [FaIcon(0xf031, FaFamily.Solid)] Font_Solid,

        /// <summary>
        /// FontAwesome_Regular (value 1132) and FontAwesome_Solid (value 1133) repeat the code
        /// point 0xf2b4 of FontAwesome_Brands (value 150). One code point here maps to three
        /// families and three enum values.
        /// </summary>
        [FaIcon(0xf2b4, FaFamily.Regular)] FontAwesome_Regular,

        [FaIcon(0xf2b4, FaFamily.Solid)] FontAwesome_Solid,

        [FaIcon(0xf44e, FaFamily.Solid)] Football_Solid,

        [FaIcon(0xf04e, FaFamily.Solid)] Forward_Solid,

        [FaIcon(0xf050, FaFamily.Solid)] ForwardFast_Solid,

        [FaIcon(0xf051, FaFamily.Solid)] ForwardStep_Solid,

        [FaIcon(0xe18f, FaFamily.Solid)] FrancSign_Solid,

        [FaIcon(0xf52e, FaFamily.Solid)] Frog_Solid,

        [FaIcon(0xf1e3, FaFamily.Regular)] Futbol_Regular,

        [FaIcon(0xf1e3, FaFamily.Solid)] Futbol_Solid,

        [FaIcon(0x47, FaFamily.Solid)] G_Solid,

        [FaIcon(0xf11b, FaFamily.Solid)] Gamepad_Solid,

        [FaIcon(0xf52f, FaFamily.Solid)] GasPump_Solid,

        [FaIcon(0xf624, FaFamily.Solid)] Gauge_Solid,

        [FaIcon(0xf625, FaFamily.Solid)] GaugeHigh_Solid,

        [FaIcon(0xf629, FaFamily.Solid)] GaugeSimple_Solid,

        [FaIcon(0xf62a, FaFamily.Solid)] GaugeSimpleHigh_Solid,

        [FaIcon(0xf0e3, FaFamily.Solid)] Gavel_Solid,

        [FaIcon(0xf013, FaFamily.Solid)] Gear_Solid,

        [FaIcon(0xf085, FaFamily.Solid)] Gears_Solid,

        [FaIcon(0xf3a5, FaFamily.Regular)] Gem_Regular,

        [FaIcon(0xf3a5, FaFamily.Solid)] Gem_Solid,

        [FaIcon(0xf22d, FaFamily.Solid)] Genderless_Solid,

        [FaIcon(0xf6e2, FaFamily.Solid)] Ghost_Solid,

        [FaIcon(0xf06b, FaFamily.Solid)] Gift_Solid,

        [FaIcon(0xf79c, FaFamily.Solid)] Gifts_Solid,

        [FaIcon(0xe4f4, FaFamily.Solid)] GlassWater_Solid,

        [FaIcon(0xe4f5, FaFamily.Solid)] GlassWaterDroplet_Solid,

        [FaIcon(0xf530, FaFamily.Solid)] Glasses_Solid,

        [FaIcon(0xf0ac, FaFamily.Solid)] Globe_Solid,

        [FaIcon(0xf450, FaFamily.Solid)] GolfBallTee_Solid,

        [FaIcon(0xf664, FaFamily.Solid)] Gopuram_Solid,

        [FaIcon(0xf19d, FaFamily.Solid)] GraduationCap_Solid,

        /// <summary>
        /// 0x3e is the ASCII code of '&gt;'. GreaterThanEqual, declared next, is a private-use
        /// glyph at 0xf532 because ASCII has no single character for it. LessThan (0x3c) and
        /// LessThanEqual (0xf537) further down split the same way.
        /// </summary>
        [FaIcon(0x3e, FaFamily.Solid)] GreaterThan_Solid,

        [FaIcon(0xf532, FaFamily.Solid)] GreaterThanEqual_Solid,

        [FaIcon(0xf58d, FaFamily.Solid)] Grip_Solid,

        [FaIcon(0xf7a4, FaFamily.Solid)] GripLines_Solid,

        [FaIcon(0xf7a5, FaFamily.Solid)] GripLinesVertical_Solid,

        [FaIcon(0xf58e, FaFamily.Solid)] GripVertical_Solid,

        [FaIcon(0xe4f6, FaFamily.Solid)] GroupArrowsRotate_Solid,

        [FaIcon(0xe19a, FaFamily.Solid)] GuaraniSign_Solid,

        [FaIcon(0xf7a6, FaFamily.Solid)] Guitar_Solid,

        [FaIcon(0xe19b, FaFamily.Solid)] Gun_Solid,

        [FaIcon(0x48, FaFamily.Solid)] H_Solid,

        [FaIcon(0xf6e3, FaFamily.Solid)] Hammer_Solid,

        [FaIcon(0xf665, FaFamily.Solid)] Hamsa_Solid,

        /// <summary>
        /// Hand, HandBackFist, HandLizard, HandPeace, the four HandPoint directions, HandPointer,
        /// HandScissors and HandSpock all come as pairs, starting here at value 1178. The HandPoint
        /// members use 0xf0a4 to 0xf0a7 as Right, Left, Up, Down, but are declared Down, Left,
        /// Right, Up, giving 0xf0a7, 0xf0a5, 0xf0a4 and 0xf0a6 in value order.
        /// </summary>
        [FaIcon(0xf256, FaFamily.Regular)] Hand_Regular,

        [FaIcon(0xf256, FaFamily.Solid)] Hand_Solid,

        [FaIcon(0xf255, FaFamily.Regular)] HandBackFist_Regular,

        [FaIcon(0xf255, FaFamily.Solid)] HandBackFist_Solid,

        [FaIcon(0xf461, FaFamily.Solid)] HandDots_Solid,

        [FaIcon(0xf6de, FaFamily.Solid)] HandFist_Solid,

        [FaIcon(0xf4bd, FaFamily.Solid)] HandHolding_Solid,

        [FaIcon(0xf4c0, FaFamily.Solid)] HandHoldingDollar_Solid,

        [FaIcon(0xf4c1, FaFamily.Solid)] HandHoldingDroplet_Solid,

        [FaIcon(0xe4f7, FaFamily.Solid)] HandHoldingHand_Solid,

        [FaIcon(0xf4be, FaFamily.Solid)] HandHoldingHeart_Solid,

        [FaIcon(0xe05c, FaFamily.Solid)] HandHoldingMedical_Solid,

        [FaIcon(0xf258, FaFamily.Regular)] HandLizard_Regular,

        [FaIcon(0xf258, FaFamily.Solid)] HandLizard_Solid,

        [FaIcon(0xf806, FaFamily.Solid)] HandMiddleFinger_Solid,

        [FaIcon(0xf25b, FaFamily.Regular)] HandPeace_Regular,

        [FaIcon(0xf25b, FaFamily.Solid)] HandPeace_Solid,

        [FaIcon(0xf0a7, FaFamily.Regular)] HandPointDown_Regular,

        [FaIcon(0xf0a7, FaFamily.Solid)] HandPointDown_Solid,

        [FaIcon(0xf0a5, FaFamily.Regular)] HandPointLeft_Regular,

        [FaIcon(0xf0a5, FaFamily.Solid)] HandPointLeft_Solid,

        [FaIcon(0xf0a4, FaFamily.Regular)] HandPointRight_Regular,

        [FaIcon(0xf0a4, FaFamily.Solid)] HandPointRight_Solid,

        [FaIcon(0xf0a6, FaFamily.Regular)] HandPointUp_Regular,

        [FaIcon(0xf0a6, FaFamily.Solid)] HandPointUp_Solid,

        [FaIcon(0xf25a, FaFamily.Regular)] HandPointer_Regular,

        [FaIcon(0xf25a, FaFamily.Solid)] HandPointer_Solid,

        [FaIcon(0xf257, FaFamily.Regular)] HandScissors_Regular,

        [FaIcon(0xf257, FaFamily.Solid)] HandScissors_Solid,

        [FaIcon(0xe05d, FaFamily.Solid)] HandSparkles_Solid,

        [FaIcon(0xf259, FaFamily.Regular)] HandSpock_Regular,

        [FaIcon(0xf259, FaFamily.Solid)] HandSpock_Solid,

        [FaIcon(0xe4f8, FaFamily.Solid)] Handcuffs_Solid,

        [FaIcon(0xf2a7, FaFamily.Solid)] Hands_Solid,

        [FaIcon(0xf2a3, FaFamily.Solid)] HandsAslInterpreting_Solid,

        [FaIcon(0xe4f9, FaFamily.Solid)] HandsBound_Solid,

        [FaIcon(0xe05e, FaFamily.Solid)] HandsBubbles_Solid,

        [FaIcon(0xe1a8, FaFamily.Solid)] HandsClapping_Solid,

        [FaIcon(0xf4c2, FaFamily.Solid)] HandsHolding_Solid,

        [FaIcon(0xe4fa, FaFamily.Solid)] HandsHoldingChild_Solid,

        [FaIcon(0xe4fb, FaFamily.Solid)] HandsHoldingCircle_Solid,

        [FaIcon(0xf684, FaFamily.Solid)] HandsPraying_Solid,

        [FaIcon(0xf2b5, FaFamily.Regular)] Handshake_Regular,

        [FaIcon(0xf2b5, FaFamily.Solid)] Handshake_Solid,

        [FaIcon(0xf4c4, FaFamily.Solid)] HandshakeAngle_Solid,

        [FaIcon(0xf4c6, FaFamily.Solid)] HandshakeSimple_Solid,

        [FaIcon(0xe05f, FaFamily.Solid)] HandshakeSimpleSlash_Solid,

        [FaIcon(0xe060, FaFamily.Solid)] HandshakeSlash_Solid,

        [FaIcon(0xf6e6, FaFamily.Solid)] Hanukiah_Solid,

        [FaIcon(0xf0a0, FaFamily.Regular)] HardDrive_Regular,

        [FaIcon(0xf0a0, FaFamily.Solid)] HardDrive_Solid,

        [FaIcon(0x23, FaFamily.Solid)] Hashtag_Solid,

        [FaIcon(0xf8c0, FaFamily.Solid)] HatCowboy_Solid,

        [FaIcon(0xf8c1, FaFamily.Solid)] HatCowboySide_Solid,

        [FaIcon(0xf6e8, FaFamily.Solid)] HatWizard_Solid,

        [FaIcon(0xe061, FaFamily.Solid)] HeadSideCough_Solid,

        [FaIcon(0xe062, FaFamily.Solid)] HeadSideCoughSlash_Solid,

        [FaIcon(0xe063, FaFamily.Solid)] HeadSideMask_Solid,

        [FaIcon(0xe064, FaFamily.Solid)] HeadSideVirus_Solid,

        [FaIcon(0xf1dc, FaFamily.Solid)] Heading_Solid,

        [FaIcon(0xf025, FaFamily.Solid)] Headphones_Solid,

        [FaIcon(0xf58f, FaFamily.Solid)] HeadphonesSimple_Solid,

        [FaIcon(0xf590, FaFamily.Solid)] Headset_Solid,

        /// <summary>
        /// The Heart pair uses 0xf004 (values 1241 and 1242). The six HeartCircle members after it
        /// use 0xe4fc to 0xe501 in the same order as their values, so within that run code point =
        /// 0xe4fc + (value − 1243). For example, HeartCircleXmark at 1248 gives 0xe501.
        /// </summary>
        [FaIcon(0xf004, FaFamily.Regular)] Heart_Regular,

        [FaIcon(0xf004, FaFamily.Solid)] Heart_Solid,

        [FaIcon(0xe4fc, FaFamily.Solid)] HeartCircleBolt_Solid,

        [FaIcon(0xe4fd, FaFamily.Solid)] HeartCircleCheck_Solid,

        [FaIcon(0xe4fe, FaFamily.Solid)] HeartCircleExclamation_Solid,

        [FaIcon(0xe4ff, FaFamily.Solid)] HeartCircleMinus_Solid,

        [FaIcon(0xe500, FaFamily.Solid)] HeartCirclePlus_Solid,

        [FaIcon(0xe501, FaFamily.Solid)] HeartCircleXmark_Solid,

        [FaIcon(0xf7a9, FaFamily.Solid)] HeartCrack_Solid,

        [FaIcon(0xf21e, FaFamily.Solid)] HeartPulse_Solid,

        [FaIcon(0xf533, FaFamily.Solid)] Helicopter_Solid,

        [FaIcon(0xe502, FaFamily.Solid)] HelicopterSymbol_Solid,

        [FaIcon(0xf807, FaFamily.Solid)] HelmetSafety_Solid,

        [FaIcon(0xe503, FaFamily.Solid)] HelmetUn_Solid,

        [FaIcon(0xf591, FaFamily.Solid)] Highlighter_Solid,

        [FaIcon(0xe507, FaFamily.Solid)] HillAvalanche_Solid,

        [FaIcon(0xe508, FaFamily.Solid)] HillRockslide_Solid,

        [FaIcon(0xf6ed, FaFamily.Solid)] Hippo_Solid,

        [FaIcon(0xf453, FaFamily.Solid)] HockeyPuck_Solid,

        [FaIcon(0xf7aa, FaFamily.Solid)] HollyBerry_Solid,

        [FaIcon(0xf6f0, FaFamily.Solid)] Horse_Solid,

        [FaIcon(0xf7ab, FaFamily.Solid)] HorseHead_Solid,

        [FaIcon(0xf0f8, FaFamily.Regular)] Hospital_Regular,

        [FaIcon(0xf0f8, FaFamily.Solid)] Hospital_Solid,

        [FaIcon(0xf80d, FaFamily.Solid)] HospitalUser_Solid,

        [FaIcon(0xf593, FaFamily.Solid)] HotTubPerson_Solid,

        [FaIcon(0xf80f, FaFamily.Solid)] Hotdog_Solid,

        [FaIcon(0xf594, FaFamily.Solid)] Hotel_Solid,

        /// <summary>
        /// Hourglass and HourglassHalf come as pairs (0xf254, 0xf252), while HourglassEnd (0xf253)
        /// and HourglassStart (0xf251) are Solid only. Only two of the four hourglass icons can be
        /// shown in the Regular style, so a _Regular name for the others does not exist.
        /// </summary>
        [FaIcon(0xf254, FaFamily.Regular)] Hourglass_Regular,

        [FaIcon(0xf254, FaFamily.Solid)] Hourglass_Solid,

        [FaIcon(0xf253, FaFamily.Solid)] HourglassEnd_Solid,

        [FaIcon(0xf252, FaFamily.Regular)] HourglassHalf_Regular,

        [FaIcon(0xf252, FaFamily.Solid)] HourglassHalf_Solid,

        [FaIcon(0xf251, FaFamily.Solid)] HourglassStart_Solid,

        [FaIcon(0xf015, FaFamily.Solid)] House_Solid,

        [FaIcon(0xe3af, FaFamily.Solid)] HouseChimney_Solid,

        [FaIcon(0xf6f1, FaFamily.Solid)] HouseChimneyCrack_Solid,

        [FaIcon(0xf7f2, FaFamily.Solid)] HouseChimneyMedical_Solid,

        [FaIcon(0xe065, FaFamily.Solid)] HouseChimneyUser_Solid,

        [FaIcon(0xe00d, FaFamily.Solid)] HouseChimneyWindow_Solid,

        [FaIcon(0xe509, FaFamily.Solid)] HouseCircleCheck_Solid,

        [FaIcon(0xe50a, FaFamily.Solid)] HouseCircleExclamation_Solid,

        [FaIcon(0xe50b, FaFamily.Solid)] HouseCircleXmark_Solid,

        [FaIcon(0xe3b1, FaFamily.Solid)] HouseCrack_Solid,

        [FaIcon(0xe50c, FaFamily.Solid)] HouseFire_Solid,

        [FaIcon(0xe50d, FaFamily.Solid)] HouseFlag_Solid,

        [FaIcon(0xe50e, FaFamily.Solid)] HouseFloodWater_Solid,

        [FaIcon(0xe50f, FaFamily.Solid)] HouseFloodWaterCircleArrowRight_Solid,

        [FaIcon(0xe066, FaFamily.Solid)] HouseLaptop_Solid,

        [FaIcon(0xe510, FaFamily.Solid)] HouseLock_Solid,

        [FaIcon(0xe3b2, FaFamily.Solid)] HouseMedical_Solid,

        [FaIcon(0xe511, FaFamily.Solid)] HouseMedicalCircleCheck_Solid,

        [FaIcon(0xe512, FaFamily.Solid)] HouseMedicalCircleExclamation_Solid,

        [FaIcon(0xe513, FaFamily.Solid)] HouseMedicalCircleXmark_Solid,

        [FaIcon(0xe514, FaFamily.Solid)] HouseMedicalFlag_Solid,

        [FaIcon(0xe012, FaFamily.Solid)] HouseSignal_Solid,

        [FaIcon(0xe515, FaFamily.Solid)] HouseTsunami_Solid,

        [FaIcon(0xe1b0, FaFamily.Solid)] HouseUser_Solid,

        [FaIcon(0xf6f2, FaFamily.Solid)] HryvniaSign_Solid,

        [FaIcon(0xf751, FaFamily.Solid)] Hurricane_Solid,

        [FaIcon(0x49, FaFamily.Solid)] I_Solid,

        [FaIcon(0xf246, FaFamily.Solid)] ICursor_Solid,

        [FaIcon(0xf810, FaFamily.Solid)] IceCream_Solid,

        [FaIcon(0xf7ad, FaFamily.Solid)] Icicles_Solid,

        [FaIcon(0xf86d, FaFamily.Solid)] Icons_Solid,

        [FaIcon(0xf2c1, FaFamily.Regular)] IdBadge_Regular,

        [FaIcon(0xf2c1, FaFamily.Solid)] IdBadge_Solid,

        [FaIcon(0xf2c2, FaFamily.Regular)] IdCard_Regular,

        [FaIcon(0xf2c2, FaFamily.Solid)] IdCard_Solid,

        [FaIcon(0xf47f, FaFamily.Solid)] IdCardClip_Solid,

        [FaIcon(0xf7ae, FaFamily.Solid)] Igloo_Solid,

        [FaIcon(0xf03e, FaFamily.Regular)] Image_Regular,

        [FaIcon(0xf03e, FaFamily.Solid)] Image_Solid,

        [FaIcon(0xf3e0, FaFamily.Solid)] ImagePortrait_Solid,

        [FaIcon(0xf302, FaFamily.Regular)] Images_Regular,

        [FaIcon(0xf302, FaFamily.Solid)] Images_Solid,

        [FaIcon(0xf01c, FaFamily.Solid)] Inbox_Solid,

        [FaIcon(0xf03c, FaFamily.Solid)] Indent_Solid,

        [FaIcon(0xe1bc, FaFamily.Solid)] IndianRupeeSign_Solid,

        [FaIcon(0xf275, FaFamily.Solid)] Industry_Solid,

        [FaIcon(0xf534, FaFamily.Solid)] Infinity_Solid,

        [FaIcon(0xf129, FaFamily.Solid)] Info_Solid,

        [FaIcon(0xf033, FaFamily.Solid)] Italic_Solid,

        [FaIcon(0x4a, FaFamily.Solid)] J_Solid,

        [FaIcon(0xe516, FaFamily.Solid)] Jar_Solid,

        [FaIcon(0xe517, FaFamily.Solid)] JarWheat_Solid,

        [FaIcon(0xf669, FaFamily.Solid)] Jedi_Solid,

        [FaIcon(0xf0fb, FaFamily.Solid)] JetFighter_Solid,

        [FaIcon(0xe518, FaFamily.Solid)] JetFighterUp_Solid,

        [FaIcon(0xf595, FaFamily.Solid)] Joint_Solid,

        [FaIcon(0xe519, FaFamily.Solid)] JugDetergent_Solid,

        [FaIcon(0x4b, FaFamily.Solid)] K_Solid,

        [FaIcon(0xf66b, FaFamily.Solid)] Kaaba_Solid,

        [FaIcon(0xf084, FaFamily.Solid)] Key_Solid,

        [FaIcon(0xf11c, FaFamily.Regular)] Keyboard_Regular,

        [FaIcon(0xf11c, FaFamily.Solid)] Keyboard_Solid,

        [FaIcon(0xf66d, FaFamily.Solid)] Khanda_Solid,

        [FaIcon(0xe1c4, FaFamily.Solid)] KipSign_Solid,

        [FaIcon(0xf479, FaFamily.Solid)] KitMedical_Solid,

        [FaIcon(0xe51a, FaFamily.Solid)] KitchenSet_Solid,

        [FaIcon(0xf535, FaFamily.Solid)] KiwiBird_Solid,

        [FaIcon(0x4c, FaFamily.Solid)] L_Solid,

        [FaIcon(0xe51b, FaFamily.Solid)] LandMineOn_Solid,

        [FaIcon(0xf66f, FaFamily.Solid)] Landmark_Solid,

        [FaIcon(0xf752, FaFamily.Solid)] LandmarkDome_Solid,

        [FaIcon(0xe51c, FaFamily.Solid)] LandmarkFlag_Solid,

        [FaIcon(0xf1ab, FaFamily.Solid)] Language_Solid,

        [FaIcon(0xf109, FaFamily.Solid)] Laptop_Solid,

        [FaIcon(0xf5fc, FaFamily.Solid)] LaptopCode_Solid,

        [FaIcon(0xe51d, FaFamily.Solid)] LaptopFile_Solid,

        [FaIcon(0xf812, FaFamily.Solid)] LaptopMedical_Solid,

        [FaIcon(0xe1c8, FaFamily.Solid)] LariSign_Solid,

        [FaIcon(0xf5fd, FaFamily.Solid)] LayerGroup_Solid,

        [FaIcon(0xf06c, FaFamily.Solid)] Leaf_Solid,

        [FaIcon(0xf30a, FaFamily.Solid)] LeftLong_Solid,

        [FaIcon(0xf337, FaFamily.Solid)] LeftRight_Solid,

        [FaIcon(0xf094, FaFamily.Regular)] Lemon_Regular,

        [FaIcon(0xf094, FaFamily.Solid)] Lemon_Solid,

        [FaIcon(0x3c, FaFamily.Solid)] LessThan_Solid,

        [FaIcon(0xf537, FaFamily.Solid)] LessThanEqual_Solid,

        [FaIcon(0xf1cd, FaFamily.Regular)] LifeRing_Regular,

        [FaIcon(0xf1cd, FaFamily.Solid)] LifeRing_Solid,

        [FaIcon(0xf0eb, FaFamily.Regular)] Lightbulb_Regular,

        [FaIcon(0xf0eb, FaFamily.Solid)] Lightbulb_Solid,

        [FaIcon(0xe51e, FaFamily.Solid)] LinesLeaning_Solid,

        [FaIcon(0xf0c1, FaFamily.Solid)] Link_Solid,

        [FaIcon(0xf127, FaFamily.Solid)] LinkSlash_Solid,

        [FaIcon(0xf195, FaFamily.Solid)] LiraSign_Solid,

        [FaIcon(0xf03a, FaFamily.Solid)] List_Solid,

        [FaIcon(0xf0ae, FaFamily.Solid)] ListCheck_Solid,

        [FaIcon(0xf0cb, FaFamily.Solid)] ListOl_Solid,

        [FaIcon(0xf0ca, FaFamily.Solid)] ListUl_Solid,

        [FaIcon(0xe1d3, FaFamily.Solid)] LitecoinSign_Solid,

        [FaIcon(0xf124, FaFamily.Solid)] LocationArrow_Solid,

        [FaIcon(0xf601, FaFamily.Solid)] LocationCrosshairs_Solid,

        [FaIcon(0xf3c5, FaFamily.Solid)] LocationDot_Solid,

        [FaIcon(0xf041, FaFamily.Solid)] LocationPin_Solid,

        [FaIcon(0xe51f, FaFamily.Solid)] LocationPinLock_Solid,

        [FaIcon(0xf023, FaFamily.Solid)] Lock_Solid,

        [FaIcon(0xf3c1, FaFamily.Solid)] LockOpen_Solid,

        [FaIcon(0xe520, FaFamily.Solid)] Locust_Solid,

        [FaIcon(0xf604, FaFamily.Solid)] Lungs_Solid,

        [FaIcon(0xe067, FaFamily.Solid)] LungsVirus_Solid,

        [FaIcon(0x4d, FaFamily.Solid)] M_Solid,

        [FaIcon(0xf076, FaFamily.Solid)] Magnet_Solid,

        [FaIcon(0xf002, FaFamily.Solid)] MagnifyingGlass_Solid,

        [FaIcon(0xe521, FaFamily.Solid)] MagnifyingGlassArrowRight_Solid,

        [FaIcon(0xe522, FaFamily.Solid)] MagnifyingGlassChart_Solid,

        [FaIcon(0xf688, FaFamily.Solid)] MagnifyingGlassDollar_Solid,

        [FaIcon(0xf689, FaFamily.Solid)] MagnifyingGlassLocation_Solid,

        [FaIcon(0xf010, FaFamily.Solid)] MagnifyingGlassMinus_Solid,

        [FaIcon(0xf00e, FaFamily.Solid)] MagnifyingGlassPlus_Solid,

        [FaIcon(0xe1d5, FaFamily.Solid)] ManatSign_Solid,

        [FaIcon(0xf279, FaFamily.Regular)] Map_Regular,

        [FaIcon(0xf279, FaFamily.Solid)] Map_Solid,

        [FaIcon(0xf59f, FaFamily.Solid)] MapLocation_Solid,

        [FaIcon(0xf5a0, FaFamily.Solid)] MapLocationDot_Solid,

        [FaIcon(0xf276, FaFamily.Solid)] MapPin_Solid,

        [FaIcon(0xf5a1, FaFamily.Solid)] Marker_Solid,

        [FaIcon(0xf222, FaFamily.Solid)] Mars_Solid,

        [FaIcon(0xf224, FaFamily.Solid)] MarsAndVenus_Solid,

        [FaIcon(0xe523, FaFamily.Solid)] MarsAndVenusBurst_Solid,

        [FaIcon(0xf227, FaFamily.Solid)] MarsDouble_Solid,

        [FaIcon(0xf229, FaFamily.Solid)] MarsStroke_Solid,

        [FaIcon(0xf22b, FaFamily.Solid)] MarsStrokeRight_Solid,

        [FaIcon(0xf22a, FaFamily.Solid)] MarsStrokeUp_Solid,

        [FaIcon(0xf57b, FaFamily.Solid)] MartiniGlass_Solid,

        [FaIcon(0xf561, FaFamily.Solid)] MartiniGlassCitrus_Solid,

        [FaIcon(0xf000, FaFamily.Solid)] MartiniGlassEmpty_Solid,

        [FaIcon(0xf6fa, FaFamily.Solid)] Mask_Solid,

        [FaIcon(0xe1d7, FaFamily.Solid)] MaskFace_Solid,

        [FaIcon(0xe524, FaFamily.Solid)] MaskVentilator_Solid,

        [FaIcon(0xf630, FaFamily.Solid)] MasksTheater_Solid,

        [FaIcon(0xe525, FaFamily.Solid)] MattressPillow_Solid,

        [FaIcon(0xf31e, FaFamily.Solid)] Maximize_Solid,

        [FaIcon(0xf5a2, FaFamily.Solid)] Medal_Solid,

        [FaIcon(0xf538, FaFamily.Solid)] Memory_Solid,

        [FaIcon(0xf676, FaFamily.Solid)] Menorah_Solid,

        [FaIcon(0xf223, FaFamily.Solid)] Mercury_Solid,

        [FaIcon(0xf27a, FaFamily.Regular)] Message_Regular,

        [FaIcon(0xf27a, FaFamily.Solid)] Message_Solid,

        [FaIcon(0xf753, FaFamily.Solid)] Meteor_Solid,

        [FaIcon(0xf2db, FaFamily.Solid)] Microchip_Solid,

        [FaIcon(0xf130, FaFamily.Solid)] Microphone_Solid,

        [FaIcon(0xf3c9, FaFamily.Solid)] MicrophoneLines_Solid,

        [FaIcon(0xf539, FaFamily.Solid)] MicrophoneLinesSlash_Solid,

        [FaIcon(0xf131, FaFamily.Solid)] MicrophoneSlash_Solid,

        [FaIcon(0xf610, FaFamily.Solid)] Microscope_Solid,

        [FaIcon(0xe1ed, FaFamily.Solid)] MillSign_Solid,

        [FaIcon(0xf78c, FaFamily.Solid)] Minimize_Solid,

        [FaIcon(0xf068, FaFamily.Solid)] Minus_Solid,

        [FaIcon(0xf7b5, FaFamily.Solid)] Mitten_Solid,

        [FaIcon(0xf3ce, FaFamily.Solid)] Mobile_Solid,

        [FaIcon(0xf10b, FaFamily.Solid)] MobileButton_Solid,

        [FaIcon(0xe527, FaFamily.Solid)] MobileRetro_Solid,

        [FaIcon(0xf3cf, FaFamily.Solid)] MobileScreen_Solid,

        [FaIcon(0xf3cd, FaFamily.Solid)] MobileScreenButton_Solid,

        /// <summary>
        /// MoneyBill_Solid (0xf0d6) is Solid only, while MoneyBill1, whose name differs by a
        /// trailing digit, comes as a pair at 0xf3d1. A digit inside or at the end of a name needs
        /// no underscore; only a leading digit does.
        /// </summary>
        [FaIcon(0xf0d6, FaFamily.Solid)] MoneyBill_Solid,

        [FaIcon(0xf3d1, FaFamily.Regular)] MoneyBill1_Regular,

        [FaIcon(0xf3d1, FaFamily.Solid)] MoneyBill1_Solid,

        [FaIcon(0xf53b, FaFamily.Solid)] MoneyBill1Wave_Solid,

        [FaIcon(0xe528, FaFamily.Solid)] MoneyBillTransfer_Solid,

        [FaIcon(0xe529, FaFamily.Solid)] MoneyBillTrendUp_Solid,

        [FaIcon(0xf53a, FaFamily.Solid)] MoneyBillWave_Solid,

        [FaIcon(0xe52a, FaFamily.Solid)] MoneyBillWheat_Solid,

        [FaIcon(0xe1f3, FaFamily.Solid)] MoneyBills_Solid,

        [FaIcon(0xf53c, FaFamily.Solid)] MoneyCheck_Solid,

        [FaIcon(0xf53d, FaFamily.Solid)] MoneyCheckDollar_Solid,

        [FaIcon(0xf5a6, FaFamily.Solid)] Monument_Solid,

        [FaIcon(0xf186, FaFamily.Regular)] Moon_Regular,

        [FaIcon(0xf186, FaFamily.Solid)] Moon_Solid,

        [FaIcon(0xf5a7, FaFamily.Solid)] MortarPestle_Solid,

        [FaIcon(0xf678, FaFamily.Solid)] Mosque_Solid,

        [FaIcon(0xe52b, FaFamily.Solid)] Mosquito_Solid,

        [FaIcon(0xe52c, FaFamily.Solid)] MosquitoNet_Solid,

        [FaIcon(0xf21c, FaFamily.Solid)] Motorcycle_Solid,

        [FaIcon(0xe52d, FaFamily.Solid)] Mound_Solid,

        [FaIcon(0xf6fc, FaFamily.Solid)] Mountain_Solid,

        [FaIcon(0xe52e, FaFamily.Solid)] MountainCity_Solid,

        [FaIcon(0xe52f, FaFamily.Solid)] MountainSun_Solid,

        [FaIcon(0xf7b6, FaFamily.Solid)] MugHot_Solid,

        [FaIcon(0xf0f4, FaFamily.Solid)] MugSaucer_Solid,

        [FaIcon(0xf001, FaFamily.Solid)] Music_Solid,

        [FaIcon(0x4e, FaFamily.Solid)] N_Solid,

        [FaIcon(0xe1f6, FaFamily.Solid)] NairaSign_Solid,

        [FaIcon(0xf6ff, FaFamily.Solid)] NetworkWired_Solid,

        [FaIcon(0xf22c, FaFamily.Solid)] Neuter_Solid,

        [FaIcon(0xf1ea, FaFamily.Regular)] Newspaper_Regular,

        [FaIcon(0xf1ea, FaFamily.Solid)] Newspaper_Solid,

        [FaIcon(0xf53e, FaFamily.Solid)] NotEqual_Solid,

        [FaIcon(0xe1fe, FaFamily.Solid)] Notdef_Solid,

        [FaIcon(0xf249, FaFamily.Regular)] NoteSticky_Regular,

        [FaIcon(0xf249, FaFamily.Solid)] NoteSticky_Solid,

        [FaIcon(0xf481, FaFamily.Solid)] NotesMedical_Solid,

        [FaIcon(0x4f, FaFamily.Solid)] O_Solid,

        [FaIcon(0xf247, FaFamily.Regular)] ObjectGroup_Regular,

        [FaIcon(0xf247, FaFamily.Solid)] ObjectGroup_Solid,

        [FaIcon(0xf248, FaFamily.Regular)] ObjectUngroup_Regular,

        [FaIcon(0xf248, FaFamily.Solid)] ObjectUngroup_Solid,

        [FaIcon(0xf613, FaFamily.Solid)] OilCan_Solid,

        [FaIcon(0xe532, FaFamily.Solid)] OilWell_Solid,

        [FaIcon(0xf679, FaFamily.Solid)] Om_Solid,

        [FaIcon(0xf700, FaFamily.Solid)] Otter_Solid,

        [FaIcon(0xf03b, FaFamily.Solid)] Outdent_Solid,

        [FaIcon(0x50, FaFamily.Solid)] P_Solid,

        [FaIcon(0xf815, FaFamily.Solid)] Pager_Solid,

        [FaIcon(0xf5aa, FaFamily.Solid)] PaintRoller_Solid,

        [FaIcon(0xf1fc, FaFamily.Solid)] Paintbrush_Solid,

        [FaIcon(0xf53f, FaFamily.Solid)] Palette_Solid,

        [FaIcon(0xf482, FaFamily.Solid)] Pallet_Solid,

        [FaIcon(0xe209, FaFamily.Solid)] Panorama_Solid,

        [FaIcon(0xf1d8, FaFamily.Regular)] PaperPlane_Regular,

        [FaIcon(0xf1d8, FaFamily.Solid)] PaperPlane_Solid,

        [FaIcon(0xf0c6, FaFamily.Solid)] Paperclip_Solid,

        [FaIcon(0xf4cd, FaFamily.Solid)] ParachuteBox_Solid,

        [FaIcon(0xf1dd, FaFamily.Solid)] Paragraph_Solid,

        [FaIcon(0xf5ab, FaFamily.Solid)] Passport_Solid,

        [FaIcon(0xf0ea, FaFamily.Regular)] Paste_Regular,

        [FaIcon(0xf0ea, FaFamily.Solid)] Paste_Solid,

        [FaIcon(0xf04c, FaFamily.Solid)] Pause_Solid,

        [FaIcon(0xf1b0, FaFamily.Solid)] Paw_Solid,

        [FaIcon(0xf67c, FaFamily.Solid)] Peace_Solid,

        [FaIcon(0xf304, FaFamily.Solid)] Pen_Solid,

        [FaIcon(0xf305, FaFamily.Solid)] PenClip_Solid,

        [FaIcon(0xf5ac, FaFamily.Solid)] PenFancy_Solid,

        [FaIcon(0xf5ad, FaFamily.Solid)] PenNib_Solid,

        [FaIcon(0xf5ae, FaFamily.Solid)] PenRuler_Solid,

        [FaIcon(0xf044, FaFamily.Regular)] PenToSquare_Regular,

        [FaIcon(0xf044, FaFamily.Solid)] PenToSquare_Solid,

        [FaIcon(0xf303, FaFamily.Solid)] Pencil_Solid,

        [FaIcon(0xe068, FaFamily.Solid)] PeopleArrows_Solid,

        [FaIcon(0xf4ce, FaFamily.Solid)] PeopleCarryBox_Solid,

        [FaIcon(0xe533, FaFamily.Solid)] PeopleGroup_Solid,

        [FaIcon(0xe534, FaFamily.Solid)] PeopleLine_Solid,

        [FaIcon(0xe535, FaFamily.Solid)] PeoplePulling_Solid,

        [FaIcon(0xe536, FaFamily.Solid)] PeopleRobbery_Solid,

        [FaIcon(0xe537, FaFamily.Solid)] PeopleRoof_Solid,

        [FaIcon(0xf816, FaFamily.Solid)] PepperHot_Solid,

        [FaIcon(0x25, FaFamily.Solid)] Percent_Solid,

        [FaIcon(0xf183, FaFamily.Solid)] Person_Solid,

        [FaIcon(0xe538, FaFamily.Solid)] PersonArrowDownToLine_Solid,

        [FaIcon(0xe539, FaFamily.Solid)] PersonArrowUpFromLine_Solid,

        [FaIcon(0xf84a, FaFamily.Solid)] PersonBiking_Solid,

        [FaIcon(0xf756, FaFamily.Solid)] PersonBooth_Solid,

        [FaIcon(0xe53a, FaFamily.Solid)] PersonBreastfeeding_Solid,

        [FaIcon(0xe53b, FaFamily.Solid)] PersonBurst_Solid,

        [FaIcon(0xe53c, FaFamily.Solid)] PersonCane_Solid,

        [FaIcon(0xe53d, FaFamily.Solid)] PersonChalkboard_Solid,

        /// <summary>
        /// The six PersonCircle members use 0xe53e to 0xe543 in value order, Check to Xmark, values
        /// 1529 to 1534. The same suffix set, Check, Exclamation, Minus, Plus, Question and Xmark,
        /// recurs on other icons with its own code points each time.
        /// </summary>
        [FaIcon(0xe53e, FaFamily.Solid)] PersonCircleCheck_Solid,

        [FaIcon(0xe53f, FaFamily.Solid)] PersonCircleExclamation_Solid,

        [FaIcon(0xe540, FaFamily.Solid)] PersonCircleMinus_Solid,

        [FaIcon(0xe541, FaFamily.Solid)] PersonCirclePlus_Solid,

        [FaIcon(0xe542, FaFamily.Solid)] PersonCircleQuestion_Solid,

        [FaIcon(0xe543, FaFamily.Solid)] PersonCircleXmark_Solid,

        [FaIcon(0xf85e, FaFamily.Solid)] PersonDigging_Solid,

        [FaIcon(0xf470, FaFamily.Solid)] PersonDotsFromLine_Solid,

        [FaIcon(0xf182, FaFamily.Solid)] PersonDress_Solid,

        [FaIcon(0xe544, FaFamily.Solid)] PersonDressBurst_Solid,

        [FaIcon(0xe545, FaFamily.Solid)] PersonDrowning_Solid,

        [FaIcon(0xe546, FaFamily.Solid)] PersonFalling_Solid,

        [FaIcon(0xe547, FaFamily.Solid)] PersonFallingBurst_Solid,

        [FaIcon(0xe548, FaFamily.Solid)] PersonHalfDress_Solid,

        [FaIcon(0xe549, FaFamily.Solid)] PersonHarassing_Solid,

        [FaIcon(0xf6ec, FaFamily.Solid)] PersonHiking_Solid,

        [FaIcon(0xe54a, FaFamily.Solid)] PersonMilitaryPointing_Solid,

        [FaIcon(0xe54b, FaFamily.Solid)] PersonMilitaryRifle_Solid,

        [FaIcon(0xe54c, FaFamily.Solid)] PersonMilitaryToPerson_Solid,

        [FaIcon(0xf683, FaFamily.Solid)] PersonPraying_Solid,

        [FaIcon(0xe31e, FaFamily.Solid)] PersonPregnant_Solid,

        [FaIcon(0xe54d, FaFamily.Solid)] PersonRays_Solid,

        [FaIcon(0xe54e, FaFamily.Solid)] PersonRifle_Solid,

        [FaIcon(0xf70c, FaFamily.Solid)] PersonRunning_Solid,

        [FaIcon(0xe54f, FaFamily.Solid)] PersonShelter_Solid,

        [FaIcon(0xf7c5, FaFamily.Solid)] PersonSkating_Solid,

        [FaIcon(0xf7c9, FaFamily.Solid)] PersonSkiing_Solid,

        [FaIcon(0xf7ca, FaFamily.Solid)] PersonSkiingNordic_Solid,

        [FaIcon(0xf7ce, FaFamily.Solid)] PersonSnowboarding_Solid,

        [FaIcon(0xf5c4, FaFamily.Solid)] PersonSwimming_Solid,

        [FaIcon(0xe5a9, FaFamily.Solid)] PersonThroughWindow_Solid,

        [FaIcon(0xf554, FaFamily.Solid)] PersonWalking_Solid,

        [FaIcon(0xe551, FaFamily.Solid)] PersonWalkingArrowLoopLeft_Solid,

        [FaIcon(0xe552, FaFamily.Solid)] PersonWalkingArrowRight_Solid,

        [FaIcon(0xe553, FaFamily.Solid)] PersonWalkingDashedLineArrowRight_Solid,

        [FaIcon(0xe554, FaFamily.Solid)] PersonWalkingLuggage_Solid,

        [FaIcon(0xf29d, FaFamily.Solid)] PersonWalkingWithCane_Solid,

        [FaIcon(0xe221, FaFamily.Solid)] PesetaSign_Solid,

        [FaIcon(0xe222, FaFamily.Solid)] PesoSign_Solid,

        [FaIcon(0xf095, FaFamily.Solid)] Phone_Solid,

        [FaIcon(0xf879, FaFamily.Solid)] PhoneFlip_Solid,

        [FaIcon(0xf3dd, FaFamily.Solid)] PhoneSlash_Solid,

        [FaIcon(0xf2a0, FaFamily.Solid)] PhoneVolume_Solid,

        [FaIcon(0xf87c, FaFamily.Solid)] PhotoFilm_Solid,

        [FaIcon(0xf4d3, FaFamily.Solid)] PiggyBank_Solid,

        [FaIcon(0xf484, FaFamily.Solid)] Pills_Solid,

        [FaIcon(0xf818, FaFamily.Solid)] PizzaSlice_Solid,

        [FaIcon(0xf67f, FaFamily.Solid)] PlaceOfWorship_Solid,

        [FaIcon(0xf072, FaFamily.Solid)] Plane_Solid,

        [FaIcon(0xf5af, FaFamily.Solid)] PlaneArrival_Solid,

        [FaIcon(0xe555, FaFamily.Solid)] PlaneCircleCheck_Solid,

        [FaIcon(0xe556, FaFamily.Solid)] PlaneCircleExclamation_Solid,

        [FaIcon(0xe557, FaFamily.Solid)] PlaneCircleXmark_Solid,

        [FaIcon(0xf5b0, FaFamily.Solid)] PlaneDeparture_Solid,

        [FaIcon(0xe558, FaFamily.Solid)] PlaneLock_Solid,

        [FaIcon(0xe069, FaFamily.Solid)] PlaneSlash_Solid,

        [FaIcon(0xe22d, FaFamily.Solid)] PlaneUp_Solid,

        [FaIcon(0xe5aa, FaFamily.Solid)] PlantWilt_Solid,

        [FaIcon(0xe55a, FaFamily.Solid)] PlateWheat_Solid,

        [FaIcon(0xf04b, FaFamily.Solid)] Play_Solid,

        [FaIcon(0xf1e6, FaFamily.Solid)] Plug_Solid,

        [FaIcon(0xe55b, FaFamily.Solid)] PlugCircleBolt_Solid,

        [FaIcon(0xe55c, FaFamily.Solid)] PlugCircleCheck_Solid,

        [FaIcon(0xe55d, FaFamily.Solid)] PlugCircleExclamation_Solid,

        [FaIcon(0xe55e, FaFamily.Solid)] PlugCircleMinus_Solid,

        [FaIcon(0xe55f, FaFamily.Solid)] PlugCirclePlus_Solid,

        [FaIcon(0xe560, FaFamily.Solid)] PlugCircleXmark_Solid,

        [FaIcon(0x2b, FaFamily.Solid)] Plus_Solid,

        [FaIcon(0xe43c, FaFamily.Solid)] PlusMinus_Solid,

        [FaIcon(0xf2ce, FaFamily.Solid)] Podcast_Solid,

        [FaIcon(0xf2fe, FaFamily.Solid)] Poo_Solid,

        [FaIcon(0xf75a, FaFamily.Solid)] PooStorm_Solid,

        [FaIcon(0xf619, FaFamily.Solid)] Poop_Solid,

        [FaIcon(0xf011, FaFamily.Solid)] PowerOff_Solid,

        [FaIcon(0xf5b1, FaFamily.Solid)] Prescription_Solid,

        [FaIcon(0xf485, FaFamily.Solid)] PrescriptionBottle_Solid,

        [FaIcon(0xf486, FaFamily.Solid)] PrescriptionBottleMedical_Solid,

        [FaIcon(0xf02f, FaFamily.Solid)] Print_Solid,

        [FaIcon(0xe06a, FaFamily.Solid)] PumpMedical_Solid,

        [FaIcon(0xe06b, FaFamily.Solid)] PumpSoap_Solid,

        [FaIcon(0xf12e, FaFamily.Solid)] PuzzlePiece_Solid,

        [FaIcon(0x51, FaFamily.Solid)] Q_Solid,

        [FaIcon(0xf029, FaFamily.Solid)] Qrcode_Solid,

        [FaIcon(0x3f, FaFamily.Solid)] Question_Solid,

        [FaIcon(0xf10d, FaFamily.Solid)] QuoteLeft_Solid,

        [FaIcon(0xf10e, FaFamily.Solid)] QuoteRight_Solid,

        [FaIcon(0x52, FaFamily.Solid)] R_Solid,

        [FaIcon(0xf7b9, FaFamily.Solid)] Radiation_Solid,

        [FaIcon(0xf8d7, FaFamily.Solid)] Radio_Solid,

        [FaIcon(0xf75b, FaFamily.Solid)] Rainbow_Solid,

        [FaIcon(0xe561, FaFamily.Solid)] RankingStar_Solid,

        [FaIcon(0xf543, FaFamily.Solid)] Receipt_Solid,

        [FaIcon(0xf8d9, FaFamily.Solid)] RecordVinyl_Solid,

        [FaIcon(0xf641, FaFamily.Solid)] RectangleAd_Solid,

        [FaIcon(0xf022, FaFamily.Regular)] RectangleList_Regular,

        [FaIcon(0xf022, FaFamily.Solid)] RectangleList_Solid,

        [FaIcon(0xf410, FaFamily.Regular)] RectangleXmark_Regular,

        [FaIcon(0xf410, FaFamily.Solid)] RectangleXmark_Solid,

        [FaIcon(0xf1b8, FaFamily.Solid)] Recycle_Solid,

        [FaIcon(0xf25d, FaFamily.Regular)] Registered_Regular,

        [FaIcon(0xf25d, FaFamily.Solid)] Registered_Solid,

        [FaIcon(0xf363, FaFamily.Solid)] Repeat_Solid,

        [FaIcon(0xf3e5, FaFamily.Solid)] Reply_Solid,

        [FaIcon(0xf122, FaFamily.Solid)] ReplyAll_Solid,

        [FaIcon(0xf75e, FaFamily.Solid)] Republican_Solid,

        [FaIcon(0xf7bd, FaFamily.Solid)] Restroom_Solid,

        [FaIcon(0xf079, FaFamily.Solid)] Retweet_Solid,

        [FaIcon(0xf4d6, FaFamily.Solid)] Ribbon_Solid,

        [FaIcon(0xf2f5, FaFamily.Solid)] RightFromBracket_Solid,

        [FaIcon(0xf362, FaFamily.Solid)] RightLeft_Solid,

        [FaIcon(0xf30b, FaFamily.Solid)] RightLong_Solid,

        [FaIcon(0xf2f6, FaFamily.Solid)] RightToBracket_Solid,

        [FaIcon(0xf70b, FaFamily.Solid)] Ring_Solid,

        [FaIcon(0xf018, FaFamily.Solid)] Road_Solid,

        [FaIcon(0xe562, FaFamily.Solid)] RoadBarrier_Solid,

        [FaIcon(0xe563, FaFamily.Solid)] RoadBridge_Solid,

        [FaIcon(0xe564, FaFamily.Solid)] RoadCircleCheck_Solid,

        [FaIcon(0xe565, FaFamily.Solid)] RoadCircleExclamation_Solid,

        [FaIcon(0xe566, FaFamily.Solid)] RoadCircleXmark_Solid,

        [FaIcon(0xe567, FaFamily.Solid)] RoadLock_Solid,

        [FaIcon(0xe568, FaFamily.Solid)] RoadSpikes_Solid,

        [FaIcon(0xf544, FaFamily.Solid)] Robot_Solid,

        [FaIcon(0xf135, FaFamily.Solid)] Rocket_Solid,

        [FaIcon(0xf2f1, FaFamily.Solid)] Rotate_Solid,

        [FaIcon(0xf2ea, FaFamily.Solid)] RotateLeft_Solid,

        [FaIcon(0xf2f9, FaFamily.Solid)] RotateRight_Solid,

        [FaIcon(0xf4d7, FaFamily.Solid)] Route_Solid,

        [FaIcon(0xf09e, FaFamily.Solid)] Rss_Solid,

        [FaIcon(0xf158, FaFamily.Solid)] RubleSign_Solid,

        [FaIcon(0xe569, FaFamily.Solid)] Rug_Solid,

        [FaIcon(0xf545, FaFamily.Solid)] Ruler_Solid,

        [FaIcon(0xf546, FaFamily.Solid)] RulerCombined_Solid,

        [FaIcon(0xf547, FaFamily.Solid)] RulerHorizontal_Solid,

        [FaIcon(0xf548, FaFamily.Solid)] RulerVertical_Solid,

        [FaIcon(0xf156, FaFamily.Solid)] RupeeSign_Solid,

        [FaIcon(0xe23d, FaFamily.Solid)] RupiahSign_Solid,

        [FaIcon(0x53, FaFamily.Solid)] S_Solid,

        [FaIcon(0xf81d, FaFamily.Solid)] SackDollar_Solid,

        [FaIcon(0xe56a, FaFamily.Solid)] SackXmark_Solid,

        [FaIcon(0xe445, FaFamily.Solid)] Sailboat_Solid,

        [FaIcon(0xf7bf, FaFamily.Solid)] Satellite_Solid,

        [FaIcon(0xf7c0, FaFamily.Solid)] SatelliteDish_Solid,

        [FaIcon(0xf24e, FaFamily.Solid)] ScaleBalanced_Solid,

        [FaIcon(0xf515, FaFamily.Solid)] ScaleUnbalanced_Solid,

        [FaIcon(0xf516, FaFamily.Solid)] ScaleUnbalancedFlip_Solid,

        [FaIcon(0xf549, FaFamily.Solid)] School_Solid,

        [FaIcon(0xe56b, FaFamily.Solid)] SchoolCircleCheck_Solid,

        [FaIcon(0xe56c, FaFamily.Solid)] SchoolCircleExclamation_Solid,

        [FaIcon(0xe56d, FaFamily.Solid)] SchoolCircleXmark_Solid,

        [FaIcon(0xe56e, FaFamily.Solid)] SchoolFlag_Solid,

        [FaIcon(0xe56f, FaFamily.Solid)] SchoolLock_Solid,

        [FaIcon(0xf0c4, FaFamily.Solid)] Scissors_Solid,

        [FaIcon(0xf54a, FaFamily.Solid)] Screwdriver_Solid,

        [FaIcon(0xf7d9, FaFamily.Solid)] ScrewdriverWrench_Solid,

        [FaIcon(0xf70e, FaFamily.Solid)] Scroll_Solid,

        [FaIcon(0xf6a0, FaFamily.Solid)] ScrollTorah_Solid,

        [FaIcon(0xf7c2, FaFamily.Solid)] SdCard_Solid,

        [FaIcon(0xe447, FaFamily.Solid)] Section_Solid,

        [FaIcon(0xf4d8, FaFamily.Solid)] Seedling_Solid,

        [FaIcon(0xf233, FaFamily.Solid)] Server_Solid,

        [FaIcon(0xf61f, FaFamily.Solid)] Shapes_Solid,

        [FaIcon(0xf064, FaFamily.Solid)] Share_Solid,

        [FaIcon(0xf14d, FaFamily.Regular)] ShareFromSquare_Regular,

        [FaIcon(0xf14d, FaFamily.Solid)] ShareFromSquare_Solid,

        [FaIcon(0xf1e0, FaFamily.Solid)] ShareNodes_Solid,

        [FaIcon(0xe571, FaFamily.Solid)] SheetPlastic_Solid,

        [FaIcon(0xf20b, FaFamily.Solid)] ShekelSign_Solid,

        [FaIcon(0xf132, FaFamily.Solid)] Shield_Solid,

        [FaIcon(0xe572, FaFamily.Solid)] ShieldCat_Solid,

        [FaIcon(0xe573, FaFamily.Solid)] ShieldDog_Solid,

        [FaIcon(0xf3ed, FaFamily.Solid)] ShieldHalved_Solid,

        [FaIcon(0xe574, FaFamily.Solid)] ShieldHeart_Solid,

        [FaIcon(0xe06c, FaFamily.Solid)] ShieldVirus_Solid,

        [FaIcon(0xf21a, FaFamily.Solid)] Ship_Solid,

        [FaIcon(0xf553, FaFamily.Solid)] Shirt_Solid,

        [FaIcon(0xf54b, FaFamily.Solid)] ShoePrints_Solid,

        [FaIcon(0xf54f, FaFamily.Solid)] Shop_Solid,

        [FaIcon(0xe4a5, FaFamily.Solid)] ShopLock_Solid,

        [FaIcon(0xe070, FaFamily.Solid)] ShopSlash_Solid,

        [FaIcon(0xf2cc, FaFamily.Solid)] Shower_Solid,

        [FaIcon(0xe448, FaFamily.Solid)] Shrimp_Solid,

        [FaIcon(0xf074, FaFamily.Solid)] Shuffle_Solid,

        [FaIcon(0xf197, FaFamily.Solid)] ShuttleSpace_Solid,

        [FaIcon(0xf4d9, FaFamily.Solid)] SignHanging_Solid,

        [FaIcon(0xf012, FaFamily.Solid)] Signal_Solid,

        [FaIcon(0xf5b7, FaFamily.Solid)] Signature_Solid,

        [FaIcon(0xf277, FaFamily.Solid)] SignsPost_Solid,

        [FaIcon(0xf7c4, FaFamily.Solid)] SimCard_Solid,

        [FaIcon(0xe06d, FaFamily.Solid)] Sink_Solid,

        [FaIcon(0xf0e8, FaFamily.Solid)] Sitemap_Solid,

        [FaIcon(0xf54c, FaFamily.Solid)] Skull_Solid,

        [FaIcon(0xf714, FaFamily.Solid)] SkullCrossbones_Solid,

        [FaIcon(0xf715, FaFamily.Solid)] Slash_Solid,

        [FaIcon(0xf7cc, FaFamily.Solid)] Sleigh_Solid,

        [FaIcon(0xf1de, FaFamily.Solid)] Sliders_Solid,

        [FaIcon(0xf75f, FaFamily.Solid)] Smog_Solid,

        [FaIcon(0xf48d, FaFamily.Solid)] Smoking_Solid,

        [FaIcon(0xf2dc, FaFamily.Regular)] Snowflake_Regular,

        [FaIcon(0xf2dc, FaFamily.Solid)] Snowflake_Solid,

        [FaIcon(0xf7d0, FaFamily.Solid)] Snowman_Solid,

        [FaIcon(0xf7d2, FaFamily.Solid)] Snowplow_Solid,

        [FaIcon(0xe06e, FaFamily.Solid)] Soap_Solid,

        [FaIcon(0xf696, FaFamily.Solid)] Socks_Solid,

        [FaIcon(0xf5ba, FaFamily.Solid)] SolarPanel_Solid,

        [FaIcon(0xf0dc, FaFamily.Solid)] Sort_Solid,

        [FaIcon(0xf0dd, FaFamily.Solid)] SortDown_Solid,

        [FaIcon(0xf0de, FaFamily.Solid)] SortUp_Solid,

        [FaIcon(0xf5bb, FaFamily.Solid)] Spa_Solid,

        [FaIcon(0xf67b, FaFamily.Solid)] SpaghettiMonsterFlying_Solid,

        [FaIcon(0xf891, FaFamily.Solid)] SpellCheck_Solid,

        [FaIcon(0xf717, FaFamily.Solid)] Spider_Solid,

        [FaIcon(0xf110, FaFamily.Solid)] Spinner_Solid,

        [FaIcon(0xf5bc, FaFamily.Solid)] Splotch_Solid,

        [FaIcon(0xf2e5, FaFamily.Solid)] Spoon_Solid,

        [FaIcon(0xf5bd, FaFamily.Solid)] SprayCan_Solid,

        [FaIcon(0xf5d0, FaFamily.Solid)] SprayCanSparkles_Solid,

        /// <summary>
        /// Square_Regular and Square_Solid share 0xf0c8 (values 1745 and 1746). Here many
        /// Square-prefixed names come in both styles as pairs, for example SquareCheck at 0xf14a.
        /// The prefix says nothing about the family, which is read only from the attribute.
        /// </summary>
        [FaIcon(0xf0c8, FaFamily.Regular)] Square_Regular,

        [FaIcon(0xf0c8, FaFamily.Solid)] Square_Solid,

        [FaIcon(0xf14c, FaFamily.Solid)] SquareArrowUpRight_Solid,

        [FaIcon(0xf150, FaFamily.Regular)] SquareCaretDown_Regular,

        [FaIcon(0xf150, FaFamily.Solid)] SquareCaretDown_Solid,

        [FaIcon(0xf191, FaFamily.Regular)] SquareCaretLeft_Regular,

        [FaIcon(0xf191, FaFamily.Solid)] SquareCaretLeft_Solid,

        [FaIcon(0xf152, FaFamily.Regular)] SquareCaretRight_Regular,

        [FaIcon(0xf152, FaFamily.Solid)] SquareCaretRight_Solid,

        [FaIcon(0xf151, FaFamily.Regular)] SquareCaretUp_Regular,

        [FaIcon(0xf151, FaFamily.Solid)] SquareCaretUp_Solid,

        [FaIcon(0xf14a, FaFamily.Regular)] SquareCheck_Regular,

        [FaIcon(0xf14a, FaFamily.Solid)] SquareCheck_Solid,

        [FaIcon(0xf199, FaFamily.Solid)] SquareEnvelope_Solid,

        [FaIcon(0xf45c, FaFamily.Regular)] SquareFull_Regular,

        [FaIcon(0xf45c, FaFamily.Solid)] SquareFull_Solid,

        [FaIcon(0xf0fd, FaFamily.Solid)] SquareH_Solid,

        [FaIcon(0xf146, FaFamily.Regular)] SquareMinus_Regular,

        [FaIcon(0xf146, FaFamily.Solid)] SquareMinus_Solid,

        [FaIcon(0xe576, FaFamily.Solid)] SquareNfi_Solid,

        [FaIcon(0xf540, FaFamily.Solid)] SquareParking_Solid,

        [FaIcon(0xf14b, FaFamily.Solid)] SquarePen_Solid,

        [FaIcon(0xe577, FaFamily.Solid)] SquarePersonConfined_Solid,

        [FaIcon(0xf098, FaFamily.Solid)] SquarePhone_Solid,

        [FaIcon(0xf87b, FaFamily.Solid)] SquarePhoneFlip_Solid,

        [FaIcon(0xf0fe, FaFamily.Regular)] SquarePlus_Regular,

        [FaIcon(0xf0fe, FaFamily.Solid)] SquarePlus_Solid,

        [FaIcon(0xf682, FaFamily.Solid)] SquarePollHorizontal_Solid,

        [FaIcon(0xf681, FaFamily.Solid)] SquarePollVertical_Solid,

        [FaIcon(0xf698, FaFamily.Solid)] SquareRootVariable_Solid,

        [FaIcon(0xf143, FaFamily.Solid)] SquareRss_Solid,

        [FaIcon(0xf1e1, FaFamily.Solid)] SquareShareNodes_Solid,

        [FaIcon(0xf360, FaFamily.Solid)] SquareUpRight_Solid,

        [FaIcon(0xe578, FaFamily.Solid)] SquareVirus_Solid,

        [FaIcon(0xf2d3, FaFamily.Solid)] SquareXmark_Solid,

        [FaIcon(0xe579, FaFamily.Solid)] StaffSnake_Solid,

        [FaIcon(0xe289, FaFamily.Solid)] Stairs_Solid,

        [FaIcon(0xf5bf, FaFamily.Solid)] Stamp_Solid,

        [FaIcon(0xe5af, FaFamily.Solid)] Stapler_Solid,

        /// <summary>
        /// Star, StarHalf and StarHalfStroke each come as a pair, at 0xf005, 0xf089 and 0xf5c0.
        /// StarAndCrescent, a Solid-only member at value 1786, sits between the first two pairs, so
        /// the six paired members occupy values 1784 to 1790 with a gap.
        /// </summary>
        [FaIcon(0xf005, FaFamily.Regular)] Star_Regular,

        [FaIcon(0xf005, FaFamily.Solid)] Star_Solid,

        [FaIcon(0xf699, FaFamily.Solid)] StarAndCrescent_Solid,

        [FaIcon(0xf089, FaFamily.Regular)] StarHalf_Regular,

        [FaIcon(0xf089, FaFamily.Solid)] StarHalf_Solid,

        [FaIcon(0xf5c0, FaFamily.Regular)] StarHalfStroke_Regular,

        [FaIcon(0xf5c0, FaFamily.Solid)] StarHalfStroke_Solid,

        [FaIcon(0xf69a, FaFamily.Solid)] StarOfDavid_Solid,

        [FaIcon(0xf621, FaFamily.Solid)] StarOfLife_Solid,

        [FaIcon(0xf154, FaFamily.Solid)] SterlingSign_Solid,

        [FaIcon(0xf0f1, FaFamily.Solid)] Stethoscope_Solid,

        [FaIcon(0xf04d, FaFamily.Solid)] Stop_Solid,

        [FaIcon(0xf2f2, FaFamily.Solid)] Stopwatch_Solid,

        [FaIcon(0xe06f, FaFamily.Solid)] Stopwatch20_Solid,

        [FaIcon(0xf54e, FaFamily.Solid)] Store_Solid,

        [FaIcon(0xe071, FaFamily.Solid)] StoreSlash_Solid,

        [FaIcon(0xf21d, FaFamily.Solid)] StreetView_Solid,

        [FaIcon(0xf0cc, FaFamily.Solid)] Strikethrough_Solid,

        [FaIcon(0xf551, FaFamily.Solid)] Stroopwafel_Solid,

        [FaIcon(0xf12c, FaFamily.Solid)] Subscript_Solid,

        [FaIcon(0xf0f2, FaFamily.Solid)] Suitcase_Solid,

        [FaIcon(0xf0fa, FaFamily.Solid)] SuitcaseMedical_Solid,

        [FaIcon(0xf5c1, FaFamily.Solid)] SuitcaseRolling_Solid,

        [FaIcon(0xf185, FaFamily.Regular)] Sun_Regular,

        [FaIcon(0xf185, FaFamily.Solid)] Sun_Solid,

        [FaIcon(0xe57a, FaFamily.Solid)] SunPlantWilt_Solid,

        [FaIcon(0xf12b, FaFamily.Solid)] Superscript_Solid,

        [FaIcon(0xf5c3, FaFamily.Solid)] Swatchbook_Solid,

        [FaIcon(0xf69b, FaFamily.Solid)] Synagogue_Solid,

        [FaIcon(0xf48e, FaFamily.Solid)] Syringe_Solid,

        [FaIcon(0x54, FaFamily.Solid)] T_Solid,

        [FaIcon(0xf0ce, FaFamily.Solid)] Table_Solid,

        [FaIcon(0xf00a, FaFamily.Solid)] TableCells_Solid,

        [FaIcon(0xf009, FaFamily.Solid)] TableCellsLarge_Solid,

        [FaIcon(0xf0db, FaFamily.Solid)] TableColumns_Solid,

        [FaIcon(0xf00b, FaFamily.Solid)] TableList_Solid,

        [FaIcon(0xf45d, FaFamily.Solid)] TableTennisPaddleBall_Solid,

        [FaIcon(0xf3fb, FaFamily.Solid)] Tablet_Solid,

        [FaIcon(0xf10a, FaFamily.Solid)] TabletButton_Solid,

        [FaIcon(0xf3fa, FaFamily.Solid)] TabletScreenButton_Solid,

        [FaIcon(0xf490, FaFamily.Solid)] Tablets_Solid,

        [FaIcon(0xf566, FaFamily.Solid)] TachographDigital_Solid,

        [FaIcon(0xf02b, FaFamily.Solid)] Tag_Solid,

        [FaIcon(0xf02c, FaFamily.Solid)] Tags_Solid,

        [FaIcon(0xf4db, FaFamily.Solid)] Tape_Solid,

        [FaIcon(0xe57b, FaFamily.Solid)] Tarp_Solid,

        [FaIcon(0xe57c, FaFamily.Solid)] TarpDroplet_Solid,

        [FaIcon(0xf1ba, FaFamily.Solid)] Taxi_Solid,

        [FaIcon(0xf62e, FaFamily.Solid)] Teeth_Solid,

        [FaIcon(0xf62f, FaFamily.Solid)] TeethOpen_Solid,

        [FaIcon(0xe03f, FaFamily.Solid)] TemperatureArrowDown_Solid,

        [FaIcon(0xe040, FaFamily.Solid)] TemperatureArrowUp_Solid,

        /// <summary>
        /// The five fill levels use 0xf2c7 to 0xf2cb, rising as the level drops: Full 0xf2c7,
        /// ThreeQuarters 0xf2c8, Half 0xf2c9, Quarter 0xf2ca and Empty, declared here, 0xf2cb. As
        /// with the battery icons, the values follow the names: Empty 1836, Full 1837, Half 1838,
        /// then High and Low, then Quarter 1841 and ThreeQuarters 1842.
        /// </summary>
        [FaIcon(0xf2cb, FaFamily.Solid)] TemperatureEmpty_Solid,

        [FaIcon(0xf2c7, FaFamily.Solid)] TemperatureFull_Solid,

        [FaIcon(0xf2c9, FaFamily.Solid)] TemperatureHalf_Solid,

        [FaIcon(0xf769, FaFamily.Solid)] TemperatureHigh_Solid,

        [FaIcon(0xf76b, FaFamily.Solid)] TemperatureLow_Solid,

        [FaIcon(0xf2ca, FaFamily.Solid)] TemperatureQuarter_Solid,

        [FaIcon(0xf2c8, FaFamily.Solid)] TemperatureThreeQuarters_Solid,

        [FaIcon(0xf7d7, FaFamily.Solid)] TengeSign_Solid,

        [FaIcon(0xe57d, FaFamily.Solid)] Tent_Solid,

        [FaIcon(0xe57e, FaFamily.Solid)] TentArrowDownToLine_Solid,

        [FaIcon(0xe57f, FaFamily.Solid)] TentArrowLeftRight_Solid,

        [FaIcon(0xe580, FaFamily.Solid)] TentArrowTurnLeft_Solid,

        [FaIcon(0xe581, FaFamily.Solid)] TentArrowsDown_Solid,

        [FaIcon(0xe582, FaFamily.Solid)] Tents_Solid,

        [FaIcon(0xf120, FaFamily.Solid)] Terminal_Solid,

        [FaIcon(0xf034, FaFamily.Solid)] TextHeight_Solid,

        [FaIcon(0xf87d, FaFamily.Solid)] TextSlash_Solid,

        [FaIcon(0xf035, FaFamily.Solid)] TextWidth_Solid,

        [FaIcon(0xf491, FaFamily.Solid)] Thermometer_Solid,

        [FaIcon(0xf165, FaFamily.Regular)] ThumbsDown_Regular,

        [FaIcon(0xf165, FaFamily.Solid)] ThumbsDown_Solid,

        [FaIcon(0xf164, FaFamily.Regular)] ThumbsUp_Regular,

        [FaIcon(0xf164, FaFamily.Solid)] ThumbsUp_Solid,

        [FaIcon(0xf08d, FaFamily.Solid)] Thumbtack_Solid,

        [FaIcon(0xf145, FaFamily.Solid)] Ticket_Solid,

        [FaIcon(0xf3ff, FaFamily.Solid)] TicketSimple_Solid,

        [FaIcon(0xe29c, FaFamily.Solid)] Timeline_Solid,

        [FaIcon(0xf204, FaFamily.Solid)] ToggleOff_Solid,

        [FaIcon(0xf205, FaFamily.Solid)] ToggleOn_Solid,

        [FaIcon(0xf7d8, FaFamily.Solid)] Toilet_Solid,

        [FaIcon(0xf71e, FaFamily.Solid)] ToiletPaper_Solid,

        [FaIcon(0xe072, FaFamily.Solid)] ToiletPaperSlash_Solid,

        [FaIcon(0xe583, FaFamily.Solid)] ToiletPortable_Solid,

        [FaIcon(0xe584, FaFamily.Solid)] ToiletsPortable_Solid,

        [FaIcon(0xf552, FaFamily.Solid)] Toolbox_Solid,

        [FaIcon(0xf5c9, FaFamily.Solid)] Tooth_Solid,

        [FaIcon(0xf6a1, FaFamily.Solid)] ToriiGate_Solid,

        [FaIcon(0xf76f, FaFamily.Solid)] Tornado_Solid,

        [FaIcon(0xf519, FaFamily.Solid)] TowerBroadcast_Solid,

        [FaIcon(0xe585, FaFamily.Solid)] TowerCell_Solid,

        [FaIcon(0xe586, FaFamily.Solid)] TowerObservation_Solid,

        [FaIcon(0xf722, FaFamily.Solid)] Tractor_Solid,

        [FaIcon(0xf25c, FaFamily.Solid)] Trademark_Solid,

        [FaIcon(0xf637, FaFamily.Solid)] TrafficLight_Solid,

        [FaIcon(0xe041, FaFamily.Solid)] Trailer_Solid,

        [FaIcon(0xf238, FaFamily.Solid)] Train_Solid,

        [FaIcon(0xf239, FaFamily.Solid)] TrainSubway_Solid,

        [FaIcon(0xe5b4, FaFamily.Solid)] TrainTram_Solid,

        [FaIcon(0xf225, FaFamily.Solid)] Transgender_Solid,

        [FaIcon(0xf1f8, FaFamily.Solid)] Trash_Solid,

        [FaIcon(0xf829, FaFamily.Solid)] TrashArrowUp_Solid,

        /// <summary>
        /// Trash_Solid (0xf1f8) has no Regular form, but TrashCan does: the pair at 0xf2ed, values
        /// 1887 and 1888. An outlined trash icon is therefore only available as TrashCan_Regular.
        /// </summary>
        [FaIcon(0xf2ed, FaFamily.Regular)] TrashCan_Regular,

        [FaIcon(0xf2ed, FaFamily.Solid)] TrashCan_Solid,

        [FaIcon(0xf82a, FaFamily.Solid)] TrashCanArrowUp_Solid,

        [FaIcon(0xf1bb, FaFamily.Solid)] Tree_Solid,

        [FaIcon(0xe587, FaFamily.Solid)] TreeCity_Solid,

        [FaIcon(0xf071, FaFamily.Solid)] TriangleExclamation_Solid,

        [FaIcon(0xf091, FaFamily.Solid)] Trophy_Solid,

        [FaIcon(0xe589, FaFamily.Solid)] Trowel_Solid,

        [FaIcon(0xe58a, FaFamily.Solid)] TrowelBricks_Solid,

        [FaIcon(0xf0d1, FaFamily.Solid)] Truck_Solid,

        [FaIcon(0xe58b, FaFamily.Solid)] TruckArrowRight_Solid,

        [FaIcon(0xe58c, FaFamily.Solid)] TruckDroplet_Solid,

        [FaIcon(0xf48b, FaFamily.Solid)] TruckFast_Solid,

        [FaIcon(0xe58d, FaFamily.Solid)] TruckField_Solid,

        [FaIcon(0xe58e, FaFamily.Solid)] TruckFieldUn_Solid,

        [FaIcon(0xe2b7, FaFamily.Solid)] TruckFront_Solid,

        [FaIcon(0xf0f9, FaFamily.Solid)] TruckMedical_Solid,

        [FaIcon(0xf63b, FaFamily.Solid)] TruckMonster_Solid,

        [FaIcon(0xf4df, FaFamily.Solid)] TruckMoving_Solid,

        [FaIcon(0xf63c, FaFamily.Solid)] TruckPickup_Solid,

        [FaIcon(0xe58f, FaFamily.Solid)] TruckPlane_Solid,

        [FaIcon(0xf4de, FaFamily.Solid)] TruckRampBox_Solid,

        [FaIcon(0xf1e4, FaFamily.Solid)] Tty_Solid,

        [FaIcon(0xe2bb, FaFamily.Solid)] TurkishLiraSign_Solid,

        [FaIcon(0xf3be, FaFamily.Solid)] TurnDown_Solid,

        [FaIcon(0xf3bf, FaFamily.Solid)] TurnUp_Solid,

        [FaIcon(0xf26c, FaFamily.Solid)] Tv_Solid,

        [FaIcon(0x55, FaFamily.Solid)] U_Solid,

        [FaIcon(0xf0e9, FaFamily.Solid)] Umbrella_Solid,

        [FaIcon(0xf5ca, FaFamily.Solid)] UmbrellaBeach_Solid,

        [FaIcon(0xf0cd, FaFamily.Solid)] Underline_Solid,

        [FaIcon(0xf29a, FaFamily.Solid)] UniversalAccess_Solid,

        [FaIcon(0xf09c, FaFamily.Solid)] Unlock_Solid,

        [FaIcon(0xf13e, FaFamily.Solid)] UnlockKeyhole_Solid,

        [FaIcon(0xf338, FaFamily.Solid)] UpDown_Solid,

        [FaIcon(0xf0b2, FaFamily.Solid)] UpDownLeftRight_Solid,

        [FaIcon(0xf30c, FaFamily.Solid)] UpLong_Solid,

        [FaIcon(0xf424, FaFamily.Solid)] UpRightAndDownLeftFromCenter_Solid,

        [FaIcon(0xf35d, FaFamily.Solid)] UpRightFromSquare_Solid,

        [FaIcon(0xf093, FaFamily.Solid)] Upload_Solid,

        /// <summary>
        /// User_Regular and User_Solid share 0xf007 (values 1927 and 1928). The User-prefixed icons
        /// after them, from UserAstronaut to UserXmark, have only Solid members.
        /// </summary>
        [FaIcon(0xf007, FaFamily.Regular)] User_Regular,

        [FaIcon(0xf007, FaFamily.Solid)] User_Solid,

        [FaIcon(0xf4fb, FaFamily.Solid)] UserAstronaut_Solid,

        [FaIcon(0xf4fc, FaFamily.Solid)] UserCheck_Solid,

        [FaIcon(0xf4fd, FaFamily.Solid)] UserClock_Solid,

        [FaIcon(0xf0f0, FaFamily.Solid)] UserDoctor_Solid,

        [FaIcon(0xf4fe, FaFamily.Solid)] UserGear_Solid,

        [FaIcon(0xf501, FaFamily.Solid)] UserGraduate_Solid,

        [FaIcon(0xf500, FaFamily.Solid)] UserGroup_Solid,

        [FaIcon(0xf728, FaFamily.Solid)] UserInjured_Solid,

        [FaIcon(0xf406, FaFamily.Solid)] UserLarge_Solid,

        [FaIcon(0xf4fa, FaFamily.Solid)] UserLargeSlash_Solid,

        [FaIcon(0xf502, FaFamily.Solid)] UserLock_Solid,

        [FaIcon(0xf503, FaFamily.Solid)] UserMinus_Solid,

        [FaIcon(0xf504, FaFamily.Solid)] UserNinja_Solid,

        [FaIcon(0xf82f, FaFamily.Solid)] UserNurse_Solid,

        [FaIcon(0xf4ff, FaFamily.Solid)] UserPen_Solid,

        [FaIcon(0xf234, FaFamily.Solid)] UserPlus_Solid,

        [FaIcon(0xf21b, FaFamily.Solid)] UserSecret_Solid,

        [FaIcon(0xf505, FaFamily.Solid)] UserShield_Solid,

        [FaIcon(0xf506, FaFamily.Solid)] UserSlash_Solid,

        [FaIcon(0xf507, FaFamily.Solid)] UserTag_Solid,

        [FaIcon(0xf508, FaFamily.Solid)] UserTie_Solid,

        [FaIcon(0xf235, FaFamily.Solid)] UserXmark_Solid,

        /// <summary>
        /// Users_Solid (0xf0c0) heads a group in which 0xe591 to 0xe595 go to UsersBetweenLines,
        /// UsersLine, UsersRays, UsersRectangle and UsersViewfinder. UsersGear (0xf509) and
        /// UsersSlash (0xe073) sit between them by name, so the run is not contiguous in values.
        /// </summary>
        [FaIcon(0xf0c0, FaFamily.Solid)] Users_Solid,

        [FaIcon(0xe591, FaFamily.Solid)] UsersBetweenLines_Solid,

        [FaIcon(0xf509, FaFamily.Solid)] UsersGear_Solid,

        [FaIcon(0xe592, FaFamily.Solid)] UsersLine_Solid,

        [FaIcon(0xe593, FaFamily.Solid)] UsersRays_Solid,

        [FaIcon(0xe594, FaFamily.Solid)] UsersRectangle_Solid,

        [FaIcon(0xe073, FaFamily.Solid)] UsersSlash_Solid,

        [FaIcon(0xe595, FaFamily.Solid)] UsersViewfinder_Solid,

        [FaIcon(0xf2e7, FaFamily.Solid)] Utensils_Solid,

        [FaIcon(0x56, FaFamily.Solid)] V_Solid,

        [FaIcon(0xf5b6, FaFamily.Solid)] VanShuttle_Solid,

        [FaIcon(0xe2c5, FaFamily.Solid)] Vault_Solid,

        [FaIcon(0xf5cb, FaFamily.Solid)] VectorSquare_Solid,

        [FaIcon(0xf221, FaFamily.Solid)] Venus_Solid,

        [FaIcon(0xf226, FaFamily.Solid)] VenusDouble_Solid,

        [FaIcon(0xf228, FaFamily.Solid)] VenusMars_Solid,

        [FaIcon(0xe085, FaFamily.Solid)] Vest_Solid,

        [FaIcon(0xe086, FaFamily.Solid)] VestPatches_Solid,

        [FaIcon(0xf492, FaFamily.Solid)] Vial_Solid,

        [FaIcon(0xe596, FaFamily.Solid)] VialCircleCheck_Solid,

        [FaIcon(0xe597, FaFamily.Solid)] VialVirus_Solid,

        [FaIcon(0xf493, FaFamily.Solid)] Vials_Solid,

        [FaIcon(0xf03d, FaFamily.Solid)] Video_Solid,

        [FaIcon(0xf4e2, FaFamily.Solid)] VideoSlash_Solid,

        [FaIcon(0xf6a7, FaFamily.Solid)] Vihara_Solid,

        [FaIcon(0xe074, FaFamily.Solid)] Virus_Solid,

        [FaIcon(0xe4a8, FaFamily.Solid)] VirusCovid_Solid,

        [FaIcon(0xe4a9, FaFamily.Solid)] VirusCovidSlash_Solid,

        [FaIcon(0xe075, FaFamily.Solid)] VirusSlash_Solid,

        [FaIcon(0xe076, FaFamily.Solid)] Viruses_Solid,

        [FaIcon(0xf897, FaFamily.Solid)] Voicemail_Solid,

        [FaIcon(0xf770, FaFamily.Solid)] Volcano_Solid,

        [FaIcon(0xf45f, FaFamily.Solid)] Volleyball_Solid,

        [FaIcon(0xf028, FaFamily.Solid)] VolumeHigh_Solid,

        [FaIcon(0xf027, FaFamily.Solid)] VolumeLow_Solid,

        [FaIcon(0xf026, FaFamily.Solid)] VolumeOff_Solid,

        [FaIcon(0xf6a9, FaFamily.Solid)] VolumeXmark_Solid,

        [FaIcon(0xf729, FaFamily.Solid)] VrCardboard_Solid,

        [FaIcon(0x57, FaFamily.Solid)] W_Solid,

        [FaIcon(0xf8ef, FaFamily.Solid)] WalkieTalkie_Solid,

        [FaIcon(0xf555, FaFamily.Solid)] Wallet_Solid,

        [FaIcon(0xf0d0, FaFamily.Solid)] WandMagic_Solid,

        [FaIcon(0xe2ca, FaFamily.Solid)] WandMagicSparkles_Solid,

        [FaIcon(0xf72b, FaFamily.Solid)] WandSparkles_Solid,

        [FaIcon(0xf494, FaFamily.Solid)] Warehouse_Solid,

        [FaIcon(0xf773, FaFamily.Solid)] Water_Solid,

        [FaIcon(0xf5c5, FaFamily.Solid)] WaterLadder_Solid,

        [FaIcon(0xf83e, FaFamily.Solid)] WaveSquare_Solid,

        [FaIcon(0xf5cd, FaFamily.Solid)] WeightHanging_Solid,

        [FaIcon(0xf496, FaFamily.Solid)] WeightScale_Solid,

        [FaIcon(0xe2cd, FaFamily.Solid)] WheatAwn_Solid,

        [FaIcon(0xe598, FaFamily.Solid)] WheatAwnCircleExclamation_Solid,

        [FaIcon(0xf193, FaFamily.Solid)] Wheelchair_Solid,

        [FaIcon(0xe2ce, FaFamily.Solid)] WheelchairMove_Solid,

        [FaIcon(0xf7a0, FaFamily.Solid)] WhiskeyGlass_Solid,

        [FaIcon(0xf1eb, FaFamily.Solid)] Wifi_Solid,

        [FaIcon(0xf72e, FaFamily.Solid)] Wind_Solid,

        /// <summary>
        /// The three window icons each come as a pair, at 0xf2d0, 0xf2d1 and 0xf2d2, for Maximize,
        /// Minimize and Restore, values 2008 to 2013. Here name order and code point order agree,
        /// so across the six members the code point steps by one every two values.
        /// </summary>
        [FaIcon(0xf2d0, FaFamily.Regular)] WindowMaximize_Regular,

        [FaIcon(0xf2d0, FaFamily.Solid)] WindowMaximize_Solid,

        [FaIcon(0xf2d1, FaFamily.Regular)] WindowMinimize_Regular,

        [FaIcon(0xf2d1, FaFamily.Solid)] WindowMinimize_Solid,

        [FaIcon(0xf2d2, FaFamily.Regular)] WindowRestore_Regular,

        [FaIcon(0xf2d2, FaFamily.Solid)] WindowRestore_Solid,

        [FaIcon(0xf72f, FaFamily.Solid)] WineBottle_Solid,

        [FaIcon(0xf4e3, FaFamily.Solid)] WineGlass_Solid,

        [FaIcon(0xf5ce, FaFamily.Solid)] WineGlassEmpty_Solid,

        [FaIcon(0xf159, FaFamily.Solid)] WonSign_Solid,

        [FaIcon(0xe599, FaFamily.Solid)] Worm_Solid,

        [FaIcon(0xf0ad, FaFamily.Solid)] Wrench_Solid,

        /// <summary>
        /// X_Solid uses 0x58, the ASCII 'X', as a letter glyph (value 2020). Xmark_Solid two
        /// members down (0xf00d, value 2022) is a separate private-use glyph despite the similar
        /// name.
        /// </summary>
        [FaIcon(0x58, FaFamily.Solid)] X_Solid,

        [FaIcon(0xf497, FaFamily.Solid)] XRay_Solid,

        [FaIcon(0xf00d, FaFamily.Solid)] Xmark_Solid,

        [FaIcon(0xe59a, FaFamily.Solid)] XmarksLines_Solid,

        [FaIcon(0x59, FaFamily.Solid)] Y_Solid,

        [FaIcon(0xf157, FaFamily.Solid)] YenSign_Solid,

        [FaIcon(0xf6ad, FaFamily.Solid)] YinYang_Solid,

        /// <summary>
        /// Z_Solid, value 2027 with code point 0x5a, is the last member whose value is implicit.
        /// The three aliases below refer to existing members by name, so their values follow those
        /// members wherever they move.
        /// </summary>
        [FaIcon(0x5a, FaFamily.Solid)] Z_Solid,

        /// <summary>
        /// The names the views give the solid chevrons: the same values, so either name finds its
        /// attribute.
        /// </summary>
        [FaIcon(0xf078, FaFamily.Solid)] ChevronDown = ChevronDown_Solid,

        /// <summary>
        /// ChevronUp takes 769 from ChevronUp_Solid and repeats its attribute arguments, 0xf077 and
        /// Solid, so the two must be edited together. With two names on one value, Enum.GetNames
        /// lists both, while ToString on 769 may return either, since which name is returned for a
        /// duplicated value is not specified.
        /// </summary>
        [FaIcon(0xf077, FaFamily.Solid)] ChevronUp = ChevronUp_Solid,

        /// <summary>
        /// ChevronRight takes 768 from ChevronRight_Solid and repeats 0xf054 and Solid. As the last
        /// member, it sets the value of anything appended after it: a new member without an
        /// initializer would get 769, the value already held by ChevronUp_Solid and ChevronUp.
        /// Additions at the end therefore need an explicit value, or must go above the aliases.
        /// </summary>
        [FaIcon(0xf054, FaFamily.Solid)] ChevronRight = ChevronRight_Solid,
    }
}
