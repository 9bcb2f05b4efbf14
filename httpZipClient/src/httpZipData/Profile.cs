/*
 * Holds one compression profile's settings and its list of sites, and moves them between three
 * stores: a registry key under LocalMachine, a SerializationInfo bag, and another Profile.
 * SaveProfile writes each field as a registry value, mostly as flags, comma-joined strings or
 * multi-strings. The registry constructor parses those same names back and looks up each stored
 * site id in the web-server site list passed in, to rebuild the site's name and binding.
 * GetObjectData and the serialization constructor share their own set of key names and carry sites
 * as seven-field arrays from Site.BuildString. DesBinder lets a stream written by the client or
 * server assembly be read by the other.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Reflection;


namespace httpZipData
{
    /// <summary>
    /// The defaults of true for b_DisStaticCache, b_requireaccept and b_allowcommon only last when
    /// the copy constructor gets null, because the registry and serialization constructors assign
    /// all three. There is no parameterless constructor, so new Profile(null) is how to get an
    /// empty profile with these defaults.
    /// </summary>
    [Serializable()]
    public class Profile : ISerializable
    {
        /// <summary>
        /// Private, so callers go through AddSite, RemoveSite and FindSite; the Sites property
        /// hands out only a copy of the list.
        /// </summary>
        private List<Site> sites = new List<Site>();
        /// <summary>
        /// Carried only by GetObjectData and the serialization constructor; SaveProfile, the
        /// registry constructor and the copy constructor leave it alone.
        /// </summary>
        public bool b_bcacheref;
        /// <summary>
        /// Each entry holds the fields of one browser rule; the registry constructor keeps only the
        /// first three comma-separated fields of each stored line.
        /// </summary>
        public List<string[]> l_browser = new List<string[]>();
        public bool b_cache;
        public bool b_DisStaticCache = true;
        public bool b_hasChanges;
        public bool b_cachecookie;
        public string s_cachecookiename;
        public bool b_cacheheaders;
        public bool b_cachestream;
        public bool b_ctestream;
        /// <summary>
        /// Not stored in the registry: SaveProfile writes a fixed "0" under Diagnostics instead, so
        /// this flag survives only serialization and the copy constructor.
        /// </summary>
        public bool b_dbgdiag;
        public bool b_dynamiccache;
        public bool b_enablewhite;
        public bool b_gzipdefoptn;
        /// <summary>
        /// Written to the registry as an integer value rather than a string like the other numbers;
        /// the loader's int.Parse of ToString() reads either form.
        /// </summary>
        public int i_httpexcl;
        public bool b_ipall;
        public List<string> l_cacheexclude = new List<string>();
        public List<string> l_cacheext = new List<string>();
        /// <summary>
        /// Pairs of two strings. SaveProfile flattens them into one comma list and the loader
        /// rebuilds them two at a time, so each entry must have exactly two elements.
        /// </summary>
        public List<string[]> l_fileextensions = new List<string[]>();
        /// <summary>
        /// Used as the last part of the registry key path, appended with no separator to the path
        /// given to SaveProfile.
        /// </summary>
        public string s_nameofprofile;
        public bool b_requireaccept = true;
        public bool b_allowcommon = true;
        public List<string> l_iplist = new List<string>();
        public int i_limit;
        public int i_maxlogsize;
        public int i_minsize;
        public int i_maxsize;
        public bool b_BrwsrExcl;
        /// <summary>
        /// One inner list per MimeTypes registry string. Each array needs at least two elements:
        /// the first two are kept as separate fields and any others are stored joined by '-'.
        /// </summary>
        public List<List<string[]>> l_mimetypes = new List<List<string[]>>();
        public List<string> l_exclusion = new List<string>();
        public bool b_nolimit;
        public string s_refreshLog;
        public bool b_report;
        public bool b_reportdetview;
        public string s_reportmask;
        public int i_safeheaders;
        public bool b_stream;
        public int i_strmbuffer;
        public int i_whitemax;
        public bool b_wscomment;
        public bool b_wscss;
        public bool b_wscsscom;
        public bool b_wslower;
        public bool b_wswhite;

        /// <summary>
        /// Adds without checking for duplicates; FindSite then returns whichever matching site was
        /// added first.
        /// </summary>
        public void AddSite(Site site)
        {
            sites.Add(site);
        }

        /// <summary>
        /// List.Remove compares by reference because Site does not override Equals. A copy made
        /// with the Site copy constructor is therefore not removed, and only the first occurrence
        /// of the same object goes.
        /// </summary>
        public void RemoveSite(Site site)
        {
            sites.Remove(site);
        }

        /// <summary>
        /// Matches on either the site id or the site name and returns the first hit in insertion
        /// order, or null. Because both are checked, a site whose name equals another site's id can
        /// shadow it. For example, a search for "2" finds a site named "2" if that site was added
        /// before the site whose id is "2".
        /// </summary>
        public Site FindSite(string id)
        {
            foreach (Site site in sites)
            {
                if (site.ID == id||site.Name == id)
                {
                    return site;
                }
            }
            return null;
        }

        /// <summary>
        /// A copy of the sites list, for showing them.
        /// </summary>
        public Site[] Sites
        {
            // The array is new on each call but holds the same Site objects, so setting Enabled on
            // an element changes the profile's site.
            get { return sites.ToArray(); }
        }

        // Copies the settings of frmprofile into this profile

        public Profile(Profile frmprofile)
        {
            // With null, the new profile keeps its field defaults. Lists and arrays are copied
            // element by element, so later edits to either profile's lists do not reach the other.
            // The sites list, s_nameofprofile, b_bcacheref and b_hasChanges are not copied, so the
            // result has no sites and a null name.
            if (frmprofile != null)
            {
                foreach (string[] array in frmprofile.l_browser)
                {
                    l_browser.Add((string[])array.Clone());
                }
                b_cache = frmprofile.b_cache;
                b_DisStaticCache = frmprofile.b_DisStaticCache;
                b_cachecookie = frmprofile.b_cachecookie;
                s_cachecookiename = frmprofile.s_cachecookiename;
                foreach (string item in frmprofile.l_cacheexclude)
                {
                    l_cacheexclude.Add((string)item.Clone());
                }
                foreach (string item in frmprofile.l_cacheext)
                {
                    l_cacheext.Add((string)item.Clone());
                }
                b_cacheheaders = frmprofile.b_cacheheaders;
                b_cachestream = frmprofile.b_cachestream;
                b_ctestream = frmprofile.b_ctestream;
                b_dbgdiag = frmprofile.b_dbgdiag;
                b_dynamiccache = frmprofile.b_dynamiccache;
                b_enablewhite = frmprofile.b_enablewhite;
                foreach (string[] array in frmprofile.l_fileextensions)
                {
                    l_fileextensions.Add((string[])array.Clone());
                }
                b_BrwsrExcl = frmprofile.b_BrwsrExcl;
                b_gzipdefoptn = frmprofile.b_gzipdefoptn;
                i_httpexcl = frmprofile.i_httpexcl;
                b_ipall = frmprofile.b_ipall;
                b_requireaccept = frmprofile.b_requireaccept;
                b_allowcommon = frmprofile.b_allowcommon;
                foreach (string item in frmprofile.l_iplist)
                {
                    l_iplist.Add((string)item.Clone());
                }
                i_limit = frmprofile.i_limit;
                i_maxlogsize = frmprofile.i_maxlogsize;
                i_maxsize = frmprofile.i_maxsize;
                i_minsize = frmprofile.i_minsize;
                // Each inner list is rebuilt with cloned arrays, giving a two-level copy of the
                // MIME type table.
                foreach (List<string[]> list in frmprofile.l_mimetypes)
                {
                    List<string[]> list2 = new List<string[]>();
                    foreach (string[] array in list)
                    {
                        list2.Add((string[])array.Clone());
                    }
                    l_mimetypes.Add(list2);
                }
                foreach (string item in frmprofile.l_exclusion)
                {
                    l_exclusion.Add((string)item.Clone());
                }
                b_nolimit = frmprofile.b_nolimit;
                s_refreshLog = frmprofile.s_refreshLog;
                b_report = frmprofile.b_report;
                b_reportdetview = frmprofile.b_reportdetview;
                s_reportmask = frmprofile.s_reportmask;
                i_safeheaders = frmprofile.i_safeheaders;
                b_stream = frmprofile.b_stream;
                i_strmbuffer = frmprofile.i_strmbuffer;
                i_whitemax = frmprofile.i_whitemax;
                b_wscomment = frmprofile.b_wscomment;
                b_wscss = frmprofile.b_wscss;
                b_wscsscom = frmprofile.b_wscsscom;
                b_wslower = frmprofile.b_wslower;
                b_wswhite = frmprofile.b_wswhite;
            }
        }

        /// <summary>
        /// Opens the key stringpath + s_nameofprofile under LocalMachine for writing, creating it
        /// if absent, then writes every setting into it. Values already under the key that are not
        /// named here stay in place. Booleans go through ConvertBoolToString, while the registry
        /// constructor counts only the string "1" as true, so the two must agree.
        /// </summary>
        public void SaveProfile(string stringpath)
        {
            Global global = new Global();
            Microsoft.Win32.RegistryKey _regkey = null;
            _regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(stringpath + s_nameofprofile, true);
            if (_regkey == null)
            {
                _regkey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(stringpath + s_nameofprofile);
            }

            // Each site becomes "id,flag,logfolder"; for example, id "3", enabled, folder "logs3"
            // gives "3,1,logs3". Name and binding are not stored because the loader takes them
            // from the live web-server site list.
            String[] s_sites = new string[sites.Count];
            for (int x = 0; x < sites.Count;x++)
            {
                s_sites[x] = sites[x].ID + "," + (sites[x].Enabled ? "1" : "0") + "," + sites[x].LogFolder;
            }

            _regkey.SetValue("Sites", s_sites, Microsoft.Win32.RegistryValueKind.MultiString);
            // Always "0"; b_dbgdiag is not stored here.
            _regkey.SetValue("Diagnostics", "0");

            // Each browser array is comma-joined into one element of a string array, which
            // SetValue stores as a multi-string value.
            String[] _strarry = new String[l_browser.Count];
            int b_ptr = 0;
            foreach (String[] _s in l_browser)
                _strarry[b_ptr++] = String.Join(",", _s);
            _regkey.SetValue("Browsers", _strarry);
            _regkey.SetValue("Cache", global.ConvertBoolToString(b_cache));
            _regkey.SetValue("DisStaticCache", global.ConvertBoolToString(b_DisStaticCache));
            _regkey.SetValue("CacheCookie", global.ConvertBoolToString(b_cachecookie));
            _regkey.SetValue("CacheCookieName", s_cachecookiename ?? "");
            _regkey.SetValue("BrowseExclusion", global.ConvertBoolToString(b_BrwsrExcl));

            {
                // Entries must not contain commas, since the loader splits this string on ',' to
                // rebuild the list.
                String _str = String.Join(",", l_cacheexclude.ToArray());
                _regkey.SetValue("CacheExclude", _str);
            }

            {
                String _str = String.Join(",", l_cacheext.ToArray());
                _regkey.SetValue("CacheExt", _str);
            }

            _regkey.SetValue("CacheHeaders", global.ConvertBoolToString(b_cacheheaders));
            _regkey.SetValue("CacheStream", global.ConvertBoolToString(b_cachestream));
            _regkey.SetValue("CteStream", global.ConvertBoolToString(b_ctestream));
            _regkey.SetValue("DynamicCache", global.ConvertBoolToString(b_dynamiccache));
            _regkey.SetValue("EnableWhite", global.ConvertBoolToString(b_enablewhite));

            {
                String _strBuild0 = "";
                // Pairs are flattened into one list, e.g. [["htm","1"],["css","0"]] gives
                // "htm,1,css,0". A comma goes only between pairs, never at the end.
                for (int b_ptr2 = 0; b_ptr2 < l_fileextensions.Count; b_ptr2++)
                {
                    _strBuild0 += String.Join(",", l_fileextensions[b_ptr2]);
                    if (b_ptr2 + 1 < l_fileextensions.Count)
                        _strBuild0 += ",";
                }
                // With no extensions, _strBuild0 stays empty, which the reader takes as an empty
                // list.
                _regkey.SetValue("FileExtensions", _strBuild0);
            }
            _regkey.SetValue("GzipDefOptn", global.ConvertBoolToString(b_gzipdefoptn));
            // Passed as an int, so this one value is stored as a number rather than a string.
            _regkey.SetValue("HTTPExcl", i_httpexcl);
            _regkey.SetValue("IPAll", global.ConvertBoolToString(b_ipall));
            _regkey.SetValue("RequireHeader", global.ConvertBoolToString(b_requireaccept));
            _regkey.SetValue("EncodeType", global.ConvertBoolToString(b_allowcommon));
            {
                String _str = String.Join(",", l_iplist.ToArray());
                _regkey.SetValue("IPList", _str);
            }
            _regkey.SetValue("Limit", i_limit.ToString());
            _regkey.SetValue("MaxLogSize", i_maxlogsize.ToString());
            _regkey.SetValue("MinSize", i_minsize.ToString());
            _regkey.SetValue("MaxSize", i_maxsize.ToString());

            {
                // One string per inner list, collected into a single multi-string value.
                String[] _s = new String[l_mimetypes.Count];
                {
                    for (int _idx = 0; _idx < l_mimetypes.Count; _idx++)
                    {
                        // Starting at null lets the first group skip the leading separator. If the
                        // inner list is empty, it stays null and becomes an empty string.
                        String _s2 = null;

                        foreach (String[] _s3 in l_mimetypes[_idx])
                        {
                            if (_s2 != null)
                                _s2 += ",";
                            // Each array is written as first,second,rest, with the rest joined by
                            // '-'. For example, ["text/css","1","a","b"] then
                            // ["text/html","0","c"] gives "text/css,1,a-b,text/html,0,c". An array
                            // of exactly two elements leaves an empty third field, which the
                            // loader reads back as a third element of "". An array with fewer than
                            // two elements makes Join throw.
                            _s2 = _s2 + String.Join(",", _s3, 0, 2) + ",";
                            _s2 += String.Join("-", _s3, 2, _s3.Length - 2);
                        }
                        _s[_idx] = _s2 ?? "";
                    }

                    // There is one MimeTypes string per inner list. An empty inner list is
                    // written as an empty string.
                    _regkey.SetValue("MimeTypes", _s);
                    // Written inside the MimeTypes block but unrelated to it; it uses the same
                    // comma-list format as the other lists.
                    String _str = String.Join(",", l_exclusion.ToArray());
                    _regkey.SetValue("NewExclude", _str);
                }
            }

            _regkey.SetValue("NoLimit", global.ConvertBoolToString(b_nolimit));
            // SetValue rejects null, so null strings are stored as empty and come back from the
            // loader as empty strings, not null.
            _regkey.SetValue("RefreshLog", s_refreshLog ?? "");
            _regkey.SetValue("Report", global.ConvertBoolToString(b_report));
            _regkey.SetValue("ReportDetView", global.ConvertBoolToString(b_reportdetview));
            _regkey.SetValue("ReportMask", s_reportmask ?? "");
            _regkey.SetValue("SafeHeaders", i_safeheaders.ToString());
            _regkey.SetValue("Stream", global.ConvertBoolToString(b_stream));
            _regkey.SetValue("StrmBuffer", i_strmbuffer.ToString());
            _regkey.SetValue("WhiteMax", i_whitemax.ToString());
            _regkey.SetValue("WsComment", global.ConvertBoolToString(b_wscomment));
            _regkey.SetValue("WsLower", global.ConvertBoolToString(b_wslower));
            _regkey.SetValue("WsWhite", global.ConvertBoolToString(b_wswhite));
            _regkey.SetValue("WsCss", global.ConvertBoolToString(b_wscss));
            _regkey.SetValue("WsCssCom", global.ConvertBoolToString(b_wscsscom));
        }

        /// <summary>
        /// Rebuilds a profile from the key regpath + regname under LocalMachine, in the layout
        /// SaveProfile writes. webinfo must hold servermanager.WebEntry objects, such as the list
        /// filled by GetWebFolderInfo. Numeric values default to 0 when missing. The other values
        /// are read without a default, so a missing one comes back null and the following ToString
        /// or Split throws.
        /// </summary>
        public Profile(String regpath, String regname, ArrayList webinfo)
        {
            String[] _iarray, _tmp;

            // The ProgFiles value from this fixed key supplies the base folder for default log
            // paths.
            Microsoft.Win32.RegistryKey _regkeyv = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melvevio\httpZip\Value", true);
            String _prog_files_loc = (String)_regkeyv.GetValue("ProgFiles");
            _regkeyv.Close();
            Microsoft.Win32.RegistryKey _regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regpath + regname, true);
            // The profile name is the last part of the key name, so a later SaveProfile with the
            // same regpath writes back to the same key.
            this.s_nameofprofile = (String)regname.Clone();
            String[] _instarray;

            {
                String[] _sarrayn = (String[])_regkey.GetValue("Sites");

                if (_sarrayn != null)
                {
                    foreach (String _str in _sarrayn)
                    {
                        // Fields are id, enabled flag and log folder, in the order SaveProfile
                        // writes them.
                        _iarray = _str.Split(',');
                        // A stored site is kept only if its id is among the current web-server
                        // sites, and its name, address, port and host name come from that entry.
                        // Stored ids with no match are dropped without notice.
                        foreach (servermanager.WebEntry il in webinfo)
                        {
                            if (_iarray[0] == il.id)
                            {
                                String logarray;
                                // An empty stored folder falls back to ProgFiles plus \logs\ plus
                                // the site id, e.g. id "2" gives a folder ending in \logs\2.
                                if (_iarray[2].Length == 0)
                                    logarray = _prog_files_loc + @"\logs\" + il.id;
                                else
                                    logarray = _iarray[2];

                                sites.Add(new Site(il.id, il.name, _iarray[1] == "1", logarray,il.binfo.ipaddress,il.binfo.port,il.binfo.hostname));
                                break;
                            }
                        }
                    }
                }
            }

            String _instr;
            {
                String[] _strarray = (String[])_regkey.GetValue("Browsers");
                foreach (String _str in _strarray)
                {
                    _iarray = _str.Split(',');
                    // Only the first three fields are kept; a stored line with fewer than three
                    // fields makes the indexer throw.
                    this.l_browser.Add(new String[3] { _iarray[0], _iarray[1], _iarray[2] });
                }

                this.b_cache = _regkey.GetValue("Cache").ToString() == "1";
                this.b_DisStaticCache = _regkey.GetValue("DisStaticCache").ToString() == "1";
                this.b_cachecookie = _regkey.GetValue("CacheCookie").ToString() == "1";
                this.s_cachecookiename = _regkey.GetValue("CacheCookieName").ToString();

                {
                    _instr = (String)_regkey.GetValue("CacheExclude");
                    // The length check is needed because splitting an empty string yields one
                    // empty element, which would otherwise add a blank entry.
                    if (_instr.Length > 0)
                    {
                        _iarray = _instr.Split(',');
                        foreach (String _s in _iarray)
                            l_cacheexclude.Add(_s);
                    }
                    _instr = (String)_regkey.GetValue("CacheExt");
                    if (_instr.Length > 0)
                    {
                        _iarray = _instr.Split(',');
                        foreach (String _s in _iarray)
                            l_cacheext.Add(_s);
                    }

                    this.b_cacheheaders = _regkey.GetValue("CacheHeaders").ToString() == "1";
                    this.b_cachestream = _regkey.GetValue("CacheStream").ToString() == "1";
                    this.b_ctestream = _regkey.GetValue("CteStream").ToString() == "1";
                    this.b_dynamiccache = _regkey.GetValue("DynamicCache").ToString() == "1";
                    this.b_enablewhite = _regkey.GetValue("EnableWhite").ToString() == "1";

                    {
                        _instr = (String)_regkey.GetValue("FileExtensions");
                        {
                            {
                                {
                                    // As with the cache lists, an empty FileExtensions string
                                    // means an empty list.
                                    _iarray = _instr.Split(',');
                                    if (_instr.Length > 0)
                                        for (int _iaptr = 0; _iaptr < _iarray.Length; _iaptr += 2)
                                        {
                                            // Reads two fields at a time, e.g. "htm,1,css,0" gives
                                            // ["htm","1"] and ["css","0"]. An odd number of fields
                                            // makes the last pair's index run past the array.
                                            this.l_fileextensions.Add(new String[2] { _iarray[_iaptr], _iarray[_iaptr + 1] });
                                        }

                                    this.b_gzipdefoptn = _regkey.GetValue("GzipDefOptn").ToString() == "1";
                                    // The default of 0 covers a missing value. ToString followed
                                    // by int.Parse accepts both the integer form SaveProfile uses
                                    // for HTTPExcl and the string form used for the other numbers.
                                    this.i_httpexcl = int.Parse(_regkey.GetValue("HTTPExcl", 0).ToString());
                                    this.b_ipall = _regkey.GetValue("IPAll").ToString() == "1";
                                    this.b_requireaccept = _regkey.GetValue("RequireHeader").ToString() == "1";
                                    this.b_allowcommon = _regkey.GetValue("EncodeType").ToString() == "1";

                                    {
                                        _instr = (String)_regkey.GetValue("IPList");

                                        {
                                            // As with the cache lists, an empty IPList means an
                                            // empty list.
                                            _iarray = _instr.Split(',');
                                            if (_instr.Length > 0)
                                                foreach (String _s in _iarray)
                                                    l_iplist.Add(_s);

                                            this.i_limit = int.Parse(_regkey.GetValue("Limit", 0).ToString());
                                            this.i_maxlogsize = int.Parse(_regkey.GetValue("MaxLogSize", 0).ToString());
                                            this.i_minsize = int.Parse(_regkey.GetValue("MinSize", 0).ToString());
                                            this.i_maxsize = int.Parse(_regkey.GetValue("MaxSize", 0).ToString());

                                            {
                                                {
                                                    // MimeTypes must be a multi-string. Each string
                                                    // becomes one inner list, so empty strings keep
                                                    // their position as empty lists.
                                                    _iarray = (String[])_regkey.GetValue("MimeTypes");

                                                    foreach (String _s in _iarray)
                                                    {
                                                        List<String[]> _list = new List<String[]>();

                                                        _instarray = _s.Split(',');

                                                        // The fields are walked in groups of three, matching
                                                        // the layout written by SaveProfile. The third field
                                                        // of each group is split on '-' back into the
                                                        // trailing elements. An empty string is an empty list.
                                                        if (_s.Length > 0)
                                                            for (int _iaptr = 0; _iaptr < _instarray.Length; _iaptr += 3)
                                                            {
                                                                // Worked through, the group "text/css,1,a-b" gives
                                                                // the fields text/css, 1 and a-b, and the rebuilt
                                                                // array is ["text/css","1","a","b"].
                                                                _tmp = _instarray[_iaptr + 2].Split('-');
                                                                String[] _s2 = new String[_tmp.Length + 2];
                                                                _s2.SetValue(_instarray[_iaptr], 0);
                                                                _s2.SetValue(_instarray[_iaptr + 1], 1);
                                                                for (int _im2 = 0; _im2 < _tmp.Length; _im2++)
                                                                    _s2.SetValue(_tmp[_im2], _im2 + 2);

                                                                _list.Add((String[])_s2.Clone());
                                                            }
                                                        this.l_mimetypes.Add(_list);
                                                    }


                                                    _instr = (String)_regkey.GetValue("NewExclude");

                                                    {
                                                        // As with IPList, an empty NewExclude means an empty
                                                        // list.
                                                        _iarray = _instr.Split(',');
                                                        if (_instr.Length > 0)
                                                            foreach (String _s in _iarray)
                                                                this.l_exclusion.Add(_s);

                                                        this.b_BrwsrExcl = _regkey.GetValue("BrowseExclusion").ToString() == "1";
                                                        this.b_nolimit = _regkey.GetValue("NoLimit").ToString() == "1";
                                                        // RefreshLog and ReportMask come back as empty
                                                        // strings when SaveProfile was given null.
                                                        this.s_refreshLog = _regkey.GetValue("RefreshLog").ToString();
                                                        this.b_report = _regkey.GetValue("Report").ToString() == "1";
                                                        this.b_reportdetview = _regkey.GetValue("ReportDetView").ToString() == "1";
                                                        this.s_reportmask = _regkey.GetValue("ReportMask").ToString();
                                                        this.i_safeheaders = int.Parse(_regkey.GetValue("SafeHeaders", 0).ToString());
                                                        this.b_stream = _regkey.GetValue("Stream").ToString() == "1";
                                                        this.i_strmbuffer = int.Parse(_regkey.GetValue("StrmBuffer", 0).ToString());
                                                        this.i_whitemax = int.Parse(_regkey.GetValue("WhiteMax", 0).ToString());
                                                        this.b_wscomment = _regkey.GetValue("WsComment").ToString() == "1";
                                                        this.b_wslower = _regkey.GetValue("WsLower").ToString() == "1";
                                                        this.b_wswhite = _regkey.GetValue("WsWhite").ToString() == "1";
                                                        this.b_wscss = _regkey.GetValue("WsCss").ToString() == "1";
                                                        this.b_wscsscom = _regkey.GetValue("WsCssCom").ToString() == "1";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The formatter calls this to rebuild a profile from the names written by GetObjectData.
        /// Each name and type here must match what that method adds, or GetValue throws. Some keys
        /// are renamed: SiteName holds s_nameofprofile, CachePathList holds l_cacheext and cdbgrpt
        /// holds b_dbgdiag.
        /// </summary>
        public Profile(SerializationInfo info, StreamingContext ctxt)
        {
            List<string[]> l_sites = (List<string[]>)info.GetValue("Sites", typeof(List<string[]>));
            this.b_bcacheref = (bool)info.GetValue("bcacheref", typeof(bool));
            foreach (string[] _s in l_sites)
            {
                // Only seven-field arrays, the shape BuildString produces, become sites; others
                // are skipped. The enabled flag is compared with "True", which is how
                // bool.ToString writes true.
                if (_s.Length == 7)
                    sites.Add(new Site(_s[0], _s[1], _s[2] == "True", _s[3], _s[4], int.Parse(_s[5]), _s[6]));
            }
            this.s_nameofprofile = (string)info.GetValue("SiteName", typeof(string));
            this.l_browser = (List<string[]>)info.GetValue("Browsers", typeof(List<string[]>));
            this.b_cache = (bool)info.GetValue("Cache", typeof(bool));
            this.b_DisStaticCache = (bool)info.GetValue("DisStaticCache", typeof(bool));
            this.b_cachecookie = (bool)info.GetValue("CacheCookie", typeof(bool));
            this.s_cachecookiename = (string)info.GetValue("CacheCookieName", typeof(string));
            this.l_cacheexclude = (List<string>)info.GetValue("CacheExclude", typeof(List<string>));
            this.l_cacheext = (List<string>)info.GetValue("CachePathList", typeof(List<string>));
            this.b_cacheheaders = (bool)info.GetValue("CacheHeaders", typeof(bool));
            this.b_cachestream = (bool)info.GetValue("CacheStream", typeof(bool));
            this.b_ctestream = (bool)info.GetValue("CteStream", typeof(bool));
            this.b_dbgdiag = (bool)info.GetValue("cdbgrpt", typeof(bool));
            this.b_dynamiccache = (bool)info.GetValue("DynamicCache", typeof(bool));
            this.b_enablewhite = (bool)info.GetValue("EnableWhite", typeof(bool));
            this.l_fileextensions = (List<string[]>)info.GetValue("FileExtensions", typeof(List<string[]>));
            this.b_gzipdefoptn = (bool)info.GetValue("GzipDefOptn", typeof(bool));
            this.i_httpexcl = (int)info.GetValue("HTTPExcl", typeof(int));
            this.b_ipall = (bool)info.GetValue("IPAll", typeof(bool));
            this.b_requireaccept = (bool)info.GetValue("RequireHeader", typeof(bool));
            this.b_allowcommon = (bool)info.GetValue("EncodeType", typeof(bool));
            this.l_iplist = (List<string>)info.GetValue("IPList", typeof(List<string>));
            this.i_limit = (int)info.GetValue("Limit", typeof(int));
            this.i_maxlogsize = (int)info.GetValue("MaxLogSize", typeof(int));
            this.i_minsize = (int)info.GetValue("MinSize", typeof(int));
            this.i_maxsize = (int)info.GetValue("MaxSize", typeof(int));
            this.b_BrwsrExcl = (bool)info.GetValue("BrowseExclusion", typeof(bool));
            this.l_mimetypes = (List<List<string[]>>)info.GetValue("MimeTypes", typeof(List<List<string[]>>));
            this.l_exclusion = (List<string>)info.GetValue("NewExclude", typeof(List<string>));
            this.b_nolimit = (bool)info.GetValue("NoLimit", typeof(bool));
            this.s_refreshLog = (string)info.GetValue("RefreshLog", typeof(string));
            this.b_report = (bool)info.GetValue("Report", typeof(bool));
            this.b_reportdetview = (bool)info.GetValue("ReportDetView", typeof(bool));
            this.s_reportmask = (string)info.GetValue("ReportMask", typeof(string));
            this.i_safeheaders = (int)info.GetValue("SafeHeaders", typeof(int));
            this.b_stream = (bool)info.GetValue("Stream", typeof(bool));
            this.i_strmbuffer = (int)info.GetValue("StrmBuffer", typeof(int));
            this.i_whitemax = (int)info.GetValue("WhiteMax", typeof(int));
            this.b_wscomment = (bool)info.GetValue("WsComment", typeof(bool));
            this.b_wslower = (bool)info.GetValue("WsLower", typeof(bool));
            this.b_wswhite = (bool)info.GetValue("WsWhite", typeof(bool));
            this.b_wscss = (bool)info.GetValue("WsCss", typeof(bool));
            this.b_wscsscom = (bool)info.GetValue("WsCssCom", typeof(bool));
        }

        /// <summary>
        /// Writes every field under a fixed name for the serialization constructor to read back;
        /// b_hasChanges is the only field left out.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Sites are stored as plain string arrays from BuildString rather than as Site
            // objects.
            List<string[]> l_sites = new List<string[]>();
            foreach (Site site in sites)
                l_sites.Add(site.BuildString());

            info.AddValue("Sites", l_sites);
            info.AddValue("bcacheref", b_bcacheref);
            info.AddValue("SiteName", s_nameofprofile);
            info.AddValue("Browsers", l_browser);
            info.AddValue("Cache", b_cache);
            info.AddValue("DisStaticCache", b_DisStaticCache);
            info.AddValue("CacheCookie", b_cachecookie);
            info.AddValue("CacheCookieName", s_cachecookiename);
            info.AddValue("CacheExclude", l_cacheexclude);
            info.AddValue("CachePathList", l_cacheext);
            info.AddValue("CacheHeaders", b_cacheheaders);
            info.AddValue("CacheStream", b_cachestream);
            info.AddValue("CteStream", b_ctestream);
            info.AddValue("cdbgrpt", b_dbgdiag);
            info.AddValue("DynamicCache", b_dynamiccache);
            info.AddValue("EnableWhite", b_enablewhite);
            info.AddValue("FileExtensions", l_fileextensions);
            info.AddValue("GzipDefOptn", b_gzipdefoptn);
            info.AddValue("HTTPExcl", i_httpexcl);
            info.AddValue("IPAll", b_ipall);
            info.AddValue("RequireHeader", b_requireaccept);
            info.AddValue("EncodeType", b_allowcommon);
            info.AddValue("IPList", l_iplist);
            info.AddValue("Limit", i_limit);
            info.AddValue("MaxLogSize", i_maxlogsize);
            info.AddValue("MinSize", i_minsize);
            info.AddValue("MaxSize", i_maxsize);
            info.AddValue("MimeTypes", l_mimetypes);
            info.AddValue("BrowseExclusion", b_BrwsrExcl);
            info.AddValue("NewExclude", l_exclusion);
            info.AddValue("NoLimit", b_nolimit);
            info.AddValue("RefreshLog", s_refreshLog);
            info.AddValue("Report", b_report);
            info.AddValue("ReportDetView", b_reportdetview);
            info.AddValue("ReportMask", s_reportmask);
            info.AddValue("SafeHeaders", i_safeheaders);
            info.AddValue("Stream", b_stream);
            info.AddValue("StrmBuffer", i_strmbuffer);
            info.AddValue("WhiteMax", i_whitemax);
            info.AddValue("WsComment", b_wscomment);
            info.AddValue("WsLower", b_wslower);
            info.AddValue("WsWhite", b_wswhite);
            info.AddValue("WsCss", b_wscss);
            info.AddValue("WsCssCom", b_wscsscom);
        }

        /// <summary>
        /// One web-server site as the profile sees it. Identity and binding are fixed at
        /// construction, and only the enabled flag can change afterwards.
        /// </summary>
        [Serializable()]
        public class Site
        {
            string id;
            string name;
            string ipaddress;
            int port;
            string hostname;
            bool enabled;
            string slogfolder;

            /// <summary>
            /// Copies all seven fields into a new object; RemoveSite will not treat the copy as
            /// equal to the original.
            /// </summary>
            public Site(Site site)
            {
                this.id = site.id;
                this.name = site.name;
                this.ipaddress = site.ipaddress;
                this.port = site.port;
                this.hostname = site.hostname;
                this.enabled = site.enabled;
                this.slogfolder = site.slogfolder;
            }

            /// <summary>
            /// Parameter order differs from the field order: enabled and log folder come before
            /// address, port and host name, matching the calls in the registry and serialization
            /// constructors.
            /// </summary>
            public Site(string id,string name, bool enabled, string logfolder, string ip, int port, string hostn)
            {
                this.id = id;
                this.name = name;
                this.enabled = enabled;
                if (logfolder != null)
                    this.slogfolder = logfolder;
                this.ipaddress = ip;
                this.port = port;
                if (hostn != null)
                    this.hostname = hostn;
            }

            public string LogFolder
            {
                get { return slogfolder; }
            }

            public string ID
            {
                get { return this.id; }
            }

            public string Name
            {
                get { return this.name; }
            }

            public bool Enabled
            {
                get { return this.enabled; }
                set { this.enabled = value; }
            }

            public string IpAddress
            {
                get { return ipaddress; }
            }

            public int Port
            {
                get { return port; }
            }

            public string HostName
            {
                get { return hostname; }
            }
            
            /// <summary>
            /// The field order id, name, enabled, log folder, address, port, host name is the order
            /// the serialization constructor reads by index. Enabled becomes "True" or "False".
            /// </summary>
            public string[] BuildString()
            {
                String[] _tmparray = {id,name,enabled.ToString(),LogFolder,ipaddress.ToString(),port.ToString(),hostname};

                return _tmparray;
            }
        }



        /// <summary>
        /// Maps type references between the httpZipClient and httpZipServer assemblies. When used
        /// as a formatter's Binder, it lets data serialized by one assembly be deserialized by the
        /// other.
        /// </summary>
        public sealed class DesBinder : SerializationBinder
        {
            /// <summary>
            /// Static, so the executing assembly's name is worked out once and shared by all
            /// instances.
            /// </summary>
            static string l_assemblyname;
            static string opp_assemblyname;

            /// <summary>
            /// Takes the simple name before the first comma of the full assembly name and picks the
            /// other of the two names as the one to replace. Any assembly not named httpZipClient
            /// treats httpZipClient as the other side.
            /// </summary>
            private void getExecAssem()
            {
                if (l_assemblyname != null) return;

                String _tmp_assembly_name = Assembly.GetExecutingAssembly().FullName;
                String[] _tmp_name_split = _tmp_assembly_name.Split(new char[] { ',' });

                l_assemblyname = _tmp_name_split[0];
                opp_assemblyname = (l_assemblyname == "httpZipClient") ? "httpZipServer" : "httpZipClient";
            }

            /// <summary>
            /// Only names containing the other assembly's name are rewritten. For example, in
            /// httpZipClient the name "httpZipServer, Version=..., Culture=neutral,
            /// PublicKeyToken=null" becomes the same string with httpZipClient, and the type is
            /// looked up there. Any other name returns null, which leaves the type to the
            /// formatter's usual lookup.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type tip = null;
                getExecAssem();

                if (assemblyName.Contains(opp_assemblyname))
                {
                    assemblyName = assemblyName.Replace(opp_assemblyname, l_assemblyname);
                    tip = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
                }
                return tip;
            }
        }
    }
}
