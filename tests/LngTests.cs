/*
 * Checks that the program's localized texts cover everything that asks for them; a missing text
 * appears as a string containing a question mark. Both tests run inside withTexts, which first
 * checks that every resource file exists, then switches the thread culture to en-US and restores
 * it even when an assertion throws. One test creates every register group type in the program's
 * assembly and builds all their names, descriptions, value texts and command texts. The other
 * scans the source tree for Loc calls and looks up each key in the matching resource.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;
using Zendelia.Register;
using Zendelia.Resource;

namespace Tests
{
    [Collection("App")]
    public class LngTests
    {
        /// <summary>
        /// Read once; each resource file is expected at this path followed by its name and
        /// ".resources".
        /// </summary>
        static readonly string lngPath = AppTexts.LngPath;

        /// <summary>Runs with the program's texts and the en-US culture (its file is empty, so the neutral texts answer).</summary>
        static void withTexts(Action test)
        {
            // A missing file would open an error box, so every file must be there first.
            foreach (string name in new[] { "MelneTor", "MelneTor.en-US", "Os18lib", "Rennovan", "CIDcontrol", "CIDevent", "CIDfilter", "CIDinput", "CIDinterface" })
                Assert.True(File.Exists(lngPath + name + ".resources"), name);
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try { test(); }
            finally { Thread.CurrentThread.CurrentCulture = old; }
        }

        [Fact]
        public void EveryRegisterGroupOfEveryHardwareHasTexts()
        {
            withTexts(() =>
            {
                // All register group classes of the four hardware variants.
                var types = typeof(MelneTor.mainForm).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(RegBaseClass))).ToList();
                // The count is fixed at 18, so adding or removing a group class fails here until
                // the number is changed.
                Assert.Equal(18, types.Count);
                foreach (Type t in types)
                {
                    // Uses the parameterless constructor, so every group class needs a public one.
                    RegBaseClass g = (RegBaseClass)Activator.CreateInstance(t);
                    // Builds names, categories and value texts as the print and status views do.
                    RegsInfo info = new RegsInfo(g);
                    Assert.DoesNotContain("?", info.Name);
                    foreach (CategoryInfo ci in info.CategoryInfos)
                    {
                        Assert.DoesNotContain("?", ci.Name);
                        foreach (RegInfo ri in ci.RegInfos)
                            Assert.DoesNotContain("?", ri.Name + ri.ValText);
                    }
                    foreach (var pi in t.GetProperties())
                    {
                        REGbase reg = pi.GetValue(g, null) as REGbase;
                        if (reg == null) continue;
                        Assert.DoesNotContain("?", g.Loc("Desc_" + pi.Name));
                        // Only REGList and REGOption carry value lists; any other register gets no
                        // enum and an empty list, so the loop below never indexes a null en.
                        REGEnum en = reg is REGList ? ((REGList)reg).GetREGEnum(null) : reg is REGOption ? ((REGOption)reg).GetREGEnum(null) : null;
                        uint[] values = reg is REGList ? ((REGList)reg).ListValues : reg is REGOption ? ((REGOption)reg).ListValues : new uint[0];
                        foreach (uint v in values)
                            Assert.DoesNotContain("?", en[v]);
                    }
                    // Comms may be null for a group without commands.
                    foreach (RegCommClass c in g.Comms ?? new RegCommClass[0])
                        Assert.DoesNotContain("?", c.ToString());
                }
            });
        }

        [Fact]
        public void EveryTextKeyTheSourcesReadExists()
        {
            withTexts(() =>
            {
                // The folder four levels above the test output is taken as the root that holds
                // 001_MelneTor and 002_Zendelia.
                string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
                foreach (string dir in new[] { "001_MelneTor", "002_Zendelia" })
                    foreach (string file in Directory.GetFiles(Path.Combine(root, dir, "src"), "*.cs", SearchOption.AllDirectories))
                    {
                        string src = File.ReadAllText(file);
                        // The file's own resource name, else the program's texts for the program's files.
                        Match m = Regex.Match(src, @"LocalizeHelp\(""(\w+)""\)");
                        // A 002_Zendelia file without its own LocalizeHelp name is skipped.
                        string name = m.Success ? m.Groups[1].Value : dir == "001_MelneTor" ? "MelneTor" : null;
                        if (name == null) continue;
                        LocalizeHelp loc = new LocalizeHelp(name);
                        // Matches only Loc("Key") and Loc(@"Key") with a literal key, so keys
                        // built at run time are not checked; a missing key comes back starting
                        // with "? ", and the failure message names the resource and the key.
                        foreach (Match k in Regex.Matches(src, @"\bLoc\(\s*@?""(\w+)""\s*\)"))
                            Assert.False(loc.Loc(k.Groups[1].Value).StartsWith("? "), name + ": " + k.Groups[1].Value);
                    }
            });
        }
    }
}
