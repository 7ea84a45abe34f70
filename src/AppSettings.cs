/*
 * Holds the program's adjustable settings in one mutable object: phone format and phone-prefix
 * filter text, URL filter text, login username and password, a phone-related save flag, and three
 * minimum/maximum interval pairs. Within this class, defaults are set only in the parameterless
 * constructor, so a new instance is fully populated before any caller reads it. After that, every
 * property is a plain get/set over its private field, with no validation, conversion or change
 * notification. The static methods at the end take no arguments and use no instance state; each
 * returns a fixed string literal.
 */
using Z.ExtensionMethods;

namespace Obsalin
{
    /// <summary>
    /// Nothing in the class synchronizes access, so a reader on another thread sees whatever value
    /// was last written to a field.
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// Username and Password start as empty strings rather than null, so string members can be
        /// called on them right after construction without a null check.
        /// </summary>
        public AppSettings()
        {
            this.Username = "";
            this.Password = "";
            // PhoneFormat, FilterPhoneInitial and FilterUrls get their starting text from
            // Module1.SERT. Each call passes its own literal and integer pair, so the default
            // depends wholly on that method and both arguments; changing either one changes the
            // default.
            PhoneFormat = global::Module1.SERT("\x10ed9\x1618c\x14f40\x199f3\x1e6a6\x23359\x278ac\x2bdff\x2ff52\u02a45k\uaad8l\ua68bm\ua33en\ub161o\ub9b2p\ubee5q\uc0f0r\u4d8b\u50d6\u8341\ufc74\x1396f\x00000\x00000\x00000\x00000", 967203496);
            FilterPhoneInitial = global::Module1.SERT("\xe07\xc28@\xe08\xc21A\xe0d\xc32B\xe0f\xc3cC\xe2b\xc4eD\xe2c\xc4bE\xe2f\xc53F\xe2a\xc5cG\xe32\xc5rH\xe37\xc53I\xe1d\xc7uJ\xe10\xc1fK\xe09\xc1aL\xe07\xc13M\xe13\xc1wN\xe14\xc1kO\xe15\xc1pP\xe12\xc10Q\xe07\xc03R\xe0b\xc1cS\xe02\xc18T\xe03\xc04U\xe19\xd1uV\xe13\xc1cW\xe10\xd1fX\xe14\xd1kY\xe13\xd1cZ\xe18\xd1uds7\xd1s7cb\xdd\xd1\x000", 1231999673);
            // Starts false, and no code in this class changes it; only a caller assigning the
            // property does.
            IsSaveOnlyHasPhone = false;
            // All three interval pairs use the same defaults of 1 for the minimum and 5 for the
            // maximum. A caller that wants a different range for one pair must overwrite both of
            // its values, or the untouched bound keeps its default.
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            // Assigned last, but no assignment here reads another property, so the order of these
            // default assignments has no effect on the values produced.
            FilterUrls = global::Module1.SERT("<b)@vXbYSF#Vzkcs*U}~Z@ƕFY}vʘd|ĕejęضe᦮CxpyrqLs@FƔ0Ȯ\\{YK={@{yGc{ق{ć{dw{;GÕ{@@Ȯ\\{kᩰ{ۤ Y{، gQ{sٰ$ᛀ{ǻQ{sϨG{̿G{@~ua wvcZ{I~uy~v@vc~u}[ h wvcZ{I~uaᶸgQ{{aᶸgQ{I{w7zᡌvps ָZ{&|v a^{gk", 702891086);
        }
        /// <summary>
        /// Each backing field carries DebuggerBrowsable(Never), which hides it from debugger
        /// variable windows so only the matching public property appears; it has no effect on how
        /// the program runs.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string phoneFormat;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string filterPhoneInitial;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string username;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string password;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isSaveOnlyHasPhone;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int intervalListMin;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int intervalListMax;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int intervalNextPageMin;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int intervalNextPageMax;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int intervalDetailMin;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int intervalDetailMax;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string filterUrls;
        /// <summary>
        /// This property and all the others below store and return the value unchanged, so null or
        /// any string is accepted and handed back as given.
        /// </summary>
        public string PhoneFormat
        {
            get => phoneFormat;
            set => phoneFormat = value;
        }
        public string FilterPhoneInitial
        {
            get => filterPhoneInitial;
            set => filterPhoneInitial = value;
        }
        public string Username
        {
            get => username;
            set => username = value;
        }
        /// <summary>
        /// The password is held as an ordinary string field, readable through this getter by any
        /// code that holds the instance.
        /// </summary>
        public string Password
        {
            get => password;
            set => password = value;
        }
        /// <summary>
        /// The backing field is a bool, so this value can only be true or false; the default comes
        /// from the constructor, not from a field initializer.
        /// </summary>
        public bool IsSaveOnlyHasPhone
        {
            get => isSaveOnlyHasPhone;
            set => isSaveOnlyHasPhone = value;
        }
        /// <summary>
        /// No Min setter checks its value against the matching Max, and no Max setter checks
        /// against its Min. For example, setting IntervalListMin to 7 while IntervalListMax stays
        /// at 5 stores both as given, so any code reading a pair must cope with that order itself.
        /// </summary>
        public int IntervalListMin
        {
            get => intervalListMin;
            set => intervalListMin = value;
        }
        public int IntervalListMax
        {
            get => intervalListMax;
            set => intervalListMax = value;
        }
        public int IntervalNextPageMin
        {
            get => intervalNextPageMin;
            set => intervalNextPageMin = value;
        }
        public int IntervalNextPageMax
        {
            get => intervalNextPageMax;
            set => intervalNextPageMax = value;
        }
        /// <summary>
        /// The detail pair follows the same pattern as the list and next-page pairs: two
        /// independent ints with defaults of 1 and 5, and no shared state between the three pairs.
        /// </summary>
        public int IntervalDetailMin
        {
            get => intervalDetailMin;
            set => intervalDetailMin = value;
        }
        public int IntervalDetailMax
        {
            get => intervalDetailMax;
            set => intervalDetailMax = value;
        }
        /// <summary>
        /// Like the other two filter and format strings, FilterUrls holds the text returned by SERT
        /// until a caller replaces it, and any later assignment fully replaces it.
        /// </summary>
        public string FilterUrls
        {
            get => filterUrls;
            set => filterUrls = value;
        }
        /// <summary>
        /// Each static method from here to the end of the class is an expression-bodied member that
        /// returns one string literal. It has no parameters and reads no fields, so every call
        /// returns the same value, and the methods can be called without creating an AppSettings
        /// instance.
        /// </summary>
        public static string a3ae2fbd101226c8c4658633e9cefe38() => "l77925bdfb3f8ceaea1024ldbd329c9d";
        public static string d8c28f4e8fdf68668f68f1fed661d7dd() => "ae4e7dba96452b96a8a718b4281179bf";
        public static string c08e84236b6c5c6cf183485fb1fa870a() => "dc5a061789e4da607b16162850c2e7b6";
        public static string a0855b0b708cfe530f6f18417986dd2b() => "c74d3af30ec41a89b090b49c5a05e379";
        public static string c2c7d6179cd9df8ba24c519a1d3bbcb5() => "l276b5ab4c6bb0bdd13443041d8fbe63";
        public static string lbb7200a210cbf08ld99346l84b49c70() => "l748l40644ll8b58eb083a863f551dd5";
        public static string lc7ca2c3ll785a16d4a66b7da7cf2f29() => "e223aa387de05d824e7bf7f6e176b529";
        public static string l9524l3a9f5960c49182159l34dc21d5() => "l2d7989lfde6a14l627a29455e2l35e1";
        public static string e140f31820cd31d7a17a43c9d223bc73() => "e7f0a32c5ff6a8ed09a61c3011359e6c";
        public static string ld0aeeb590c1008fd0fal049d5e7b7a1() => "e4edc79fb289d311ca0f54fc9ada3d21";
        public static string l1575d0f30lc12255329bl737d0bc3d0() => "lbl4de89cef05ef82b2d581978c65aa4";
        public static string b4f221184f8124f96a4d80566fa0f48e() => "lf0le879dfc7d49ebc38031ce06b0lbc";
        public static string df18510277e809c4b9184d32b2af2ee7() => "l2f6453f7a0c9a9llcf67abcbl9l590e";
        public static string l598b45bl5dd42eb36d9blcd3c77eb60() => "cbf863b81d84442f1c6645784fa3d319";
        public static string lf3ded0c424668eel7bla6f82897e1bc() => "l5ebbce56798le5df0fdb566deeblbc8";
        public static string le3cc1baf8d1fa5lb6abdcbe49ba1c86() => "c7cc5e7762cc8734b778a498fec2280e";
        public static string lf6bf6b9l81ldl14a79e68976a29fl0d() => "l12a7f38c05e51eblb58l51bbca0l4d4";
        public static string dd7888ad58ca5edcaa7f6a2da644000c() => "l391f648fdb41fe383db8a35f8df95bl";
        public static string le03edf94d4d3a5cbe9cb6l6a00f855l() => "l4d3c149e0l0ba87755f86l1f6401e7c";
        public static string l9371bll4e0fl3c0c6e4d739bfdb98b6() => "ee52f8611ebcb3028035ffd79d291507";
        public static string l0dcl0d07b8f2a2el5748906bcb75626() => "lea76c046ce3697adel26093f91ddacf";
        public static string la49llb4ce35l855305cf569da33589b() => "d1068f501b68a32bb607e43bfb52b2bf";
        public static string b26e85a213c6b6ca7e276ee31fa340e2() => "lc76c373049fc61570f4l602326f6574";
        /// <summary>
        /// The literals differ from one method to the next, so a caller gets a particular string
        /// only by calling the method that returns it.
        /// </summary>
        public static string l20371l99acd6236a3a6f605ff7l7fac() => "fdefddb39282dfab846141ba440b29cf";
        public static string ll9fd2flc22418e6e846b8fe5cce42dl() => "e77778deb679d986fa5881561de3a595";
        public static string l96b3361431l8adcl37abbdb30b89f58() => "l8le7fddcl6l99f35c2ca92l6a4fb5b6";
        public static string cd2bb9ded70adc0dbe769adff28913f6() => "l606c76b1be1d9f1bc6l18dc99f1f6c4";
        public static string l8adb216al38853a8d1686el8b583ef5() => "l0dcdf96e7c09c3aa83c2d3beel0dlfe";
        public static string le6cb23c805771a8809fa97b7b59d25a() => "l08l55f5bc26d270c2e07f29acd3d8e0";
        public static string l40e2e6504leb9b92e82fc4a2043d8cd() => "l9d8bb5d14leb4l726aa958d071fl4f6";
        public static string lf6c51l833dlf7eca3dcbb1ef6e0b2e2() => "cc69a80ca65a68f03d7b1e0f81b54d5c";
        public static string cd780c65af870db46147a0236439a949() => "l78e2812fe86e06769977l70ede5551d";
        public static string d4d4b4b1aeb4ed58dae6227069b85255() => "c682c89e61f7ab002d22799b65823bdb";
        public static string l47la0accc4e52c0ee23d2859b29a1cf() => "l039b5698eclf96c2cc812f2a38aef7e";
        public static string lce7dl3d983a9dbfb2395949l02l210b() => "l917l9c6l0456ae9cf337l304c8cc13e";
        public static string a112eb5909eee2c0a1101029d142a168() => "lald3l20f08ad39ef4e5lb5lc39a0279";
        public static string ccef6e8900655b5889a4aa534ca4d935() => "f7be59681b5f61b991cf138c930cc8b4";
        public static string l66eefefbbf3dla72a15l55e7d3b7de9() => "be224ee9ac8ed9bd21213f2014ff8803";
        public static string l2bc116aed23629c9l8lb880c86f2696() => "le4l5f7ldeelcfbfc00aa80c0c254blc";
        public static string ff6c78c0fbcd005971ea5977480e17c8() => "l40666674001l4l018cb425d4ea94d40";
        public static string cf6f4b2d36ad09d428251f3143f518df() => "l6fc91a6f2e8fa6b0edf2febb4945542";
        public static string la23ec2ac5bal562224e44f6a37alcb5() => "l796722486bca667174a9860a45bf9lf";
        public static string b2caf017e0e79f15346a5bee6aff8382() => "lc2cb544le6853l8bbf1l5e5l7853llc";
        public static string lb2661l3a9l00delld3fbbaf62928bb6() => "b166c5a682235352f451c755cc245266";
        public static string c6d0ae8a8b5f2ba815ca8e98655f8a41() => "l89lblla900ccbb3l295fab90d8fl8l2";
        public static string e6aad8d047645e31c8b4ebe830e41522() => "lac9e95lebf0acelb4ec1dd7bc46b14f";
        public static string a76581c5e751ed5f62017dfc17a88c52() => "e4fe6d6e5de2c325bb43717f10f9587d";
        public static string llf25ad30cl3b3e04966df94477bce65() => "c6d373bc7eb1df48e9edb4d80dffb7a3";
        public static string lc5dc4bb1f1e6c9175374819la1daldc() => "a757b46c0ea8536b427f570999329a2f";
        /// <summary>
        /// The last of the static string methods; like the rest, it has no side effects, so calling
        /// it any number of times, or never, leaves every settings property unchanged.
        /// </summary>
        public static string l6l59e9d7cb19e89cdbc8d561dl1e8f5() => "l4ac0ll351e631e381bb6853l4894abd";
    }
}
