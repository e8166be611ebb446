/*
 * Gathers a set of register values, each a public property holding a REGbase, and moves them
 * between a packed byte image, XML and bulk default/reset operations. Every method finds those
 * values by reflecting over the runtime type's public properties, so a derived class only declares
 * properties. Byte-image transfer also needs a RegStoreAttribute giving each field's address and
 * bit placement. ReadByteArray and WriteByteArray walk the properties with a cursor kept in
 * instance fields, so getProperties must come first and the bit helpers use the attribute stored
 * by the last successful getNextProperty. The version numbers are static and shared by every
 * instance: WriteXML stamps verCurr and ReadXML accepts only verMin through verMax.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Zendelia.Resource;

namespace Zendelia.Register
{
    /// <summary>REGクラスのすべてのプロパティ値をまとめるためのクラスのベースクラス</summary>
    public class RegBaseClass : ILocalize, ICloneable
    {
        /// <summary>
        /// Static, so one set of version values serves every register group in the process;
        /// SetVersion should run before writing or version-checked reading.
        /// </summary>
        static public int verCurr = 0;
        static public int verMin = 0;
        static public int verMax = 0;
        static public string name = "";

        /// <summary>このクラスの名前（コンストラクタで取得する）</summary>
        protected readonly string baseName;
        /// <summary>通信ハンドラ群（設定完了時に設定）</summary>
        public RegCommClass[] Comms;
        /// <summary>表示フォーム用の画像</summary>
        protected Bitmap menuBmp;
        /// <summary>編集フォーム</summary>
        protected Form editForm;

        /// <summary>
        /// Cursor for the byte-image walk: prInfos is the property list, x the current index and
        /// regSA the attribute of the property at x; GetNotNames, ClrUpdateFlags, ReadXML, WriteXML
        /// and setAllProperty also overwrite prInfos.
        /// </summary>
        PropertyInfo[] prInfos;
        RegStoreAttribute regSA;
        int x = -1;
        LocalizeHelp localize;

        public static void SetVersion(int verCurr, int verMin, int verMax, string name)
        {
            RegBaseClass.verCurr = verCurr;
            RegBaseClass.verMin = verMin;
            RegBaseClass.verMax = verMax;
            RegBaseClass.name = name;
        }
        /// <summary>
        /// Same as the four-argument overload but also clears the static name.
        /// </summary>
        public static void SetVersion(int verCurr, int verMin, int verMax)
        {
            RegBaseClass.verCurr = verCurr;
            RegBaseClass.verMin = verMin;
            RegBaseClass.verMax = verMax;
            RegBaseClass.name = "";
        }

        /// <summary>コンストラクタ</summary>
        public RegBaseClass()
        {
            bool noClear = false;

            // Only an attribute declared directly on the runtime type counts (inherit is false);
            // an empty Name falls back to the type name, e.g. a class Foo without the attribute
            // gets baseName "Foo".
            RegNameAttribute[] rna = (RegNameAttribute[])GetType().GetCustomAttributes(typeof(RegNameAttribute), false);
            if ((rna != null) && (rna.Length > 0) && (rna[0].Name != "")) {
                baseName = rna[0].Name;
                noClear = true;
            } else {
                baseName = GetType().Name;
            }

            // baseName is also the XML group key, so changing it makes previously written RegGroup
            // elements stop matching in ReadXML.
            localize = new LocalizeHelp(baseName);
            resxSyncron(noClear);
        }

        /// <summary>登録クラス名を返す</summary>
        [System.ComponentModel.Browsable(false)]
        public string BaseName { get { return baseName; } }
        /// <summary>バージョン情報を返す</summary>
        [System.ComponentModel.Browsable(false)]
        public int Version { get { return verCurr; } }
        /// <summary>メニューに表示するテキスト</summary>
        [System.ComponentModel.Browsable(false)]
        public string Menu_Text { get { return this.Loc("Menu_Text"); } }

        /// <summary>編集フォーム</summary>
        [System.ComponentModel.Browsable(false)]
        public Form EditForm {
            get { return editForm; }
            set { editForm = value; }
        }
        /// <summary>メニューイメージ</summary>
        [System.ComponentModel.Browsable(false)]
        public Bitmap MenuBmp {
            get { return menuBmp; }
            set { menuBmp = value; }
        }

        /// <summary>このクラスの各値をデフォルト値に設定する。設定は一時的なもので、終了時には元に戻る</summary>
        public virtual void AllSetDefault()
        {
            setAllProperty(false, false);
        }
        /// <summary>このクラスの各値をデフォルト値とリセット値を設定する。同時にデフォルト値は絶対値の元に戻す</summary>
        public virtual void AllReset()
        {
            setAllProperty(true, false);
        }
        /// <summary>
        /// このクラスの各値を絶対値と絶対デフォルト値の間で入れ替える。<br/>
        /// 各値のdefValueで設定された値が、ファイルの保存対象外となる
        /// </summary>
        /// <param name="defValue">絶対デフォルト値から出力するならfalse、リセット値を出力するならtrue</param>
        public virtual void AllRestoreAbsDef(bool defValue)
        {
            // With firstAbs true each value gets RestoreAbsDefault(false), then Reset only when
            // defValue is true; defValue never changes the argument passed to RestoreAbsDefault.
            setAllProperty(defValue, true);
        }

        /// <summary>
        /// Collects the localized text of "Name_" plus the property name for REGbase properties:
        /// with updateOrEq true those whose GetUpdate() is false, otherwise those whose CanReset()
        /// is true. Null or non-REGbase properties are skipped, order follows reflection, and the
        /// result is an empty array rather than null when nothing matches.
        /// </summary>
        public virtual string[] GetNotNames(Boolean updateOrEq, Boolean ifNotToDef)
        {
            string[] rets;
            List<string> names = new List<string>();

            prInfos = GetType().GetProperties();
            REGbase val;
            int index = 0;
            foreach (PropertyInfo pi in prInfos) {
                val = pi.GetValue(this, null) as REGbase;
                if (val != null) {
                    if (updateOrEq) {
                        if (!val.GetUpdate()) {
                            names.Add(localize.LocNotSyncron("Name_" + pi.Name));
                        }
                    } else {
                        if (val.CanReset()) {
                            names.Add(localize.LocNotSyncron("Name_" + pi.Name));
                        }
                    }
                    index++;
                }
            }
            rets = new string[names.Count];
            names.CopyTo(rets);
            return rets;
        }

        public void ClrUpdateFlags()
        {
            // Same property walk as GetNotNames; only properties currently holding a REGbase are
            // touched.
            prInfos = GetType().GetProperties();
            REGbase val;
            foreach (PropertyInfo pi in prInfos) {
                val = pi.GetValue(this, null) as REGbase;
                if (val != null) {
                    val.ClrUpdate();
                }
            }
        }

        /// <summary>指定バイト列からこのクラス各値へ変換</summary>
        /// <param name="bytes">変換対象のバイト列</param>
        public virtual void ReadByteArray(Regs bytes)
        {
            // Every property carrying RegStoreAttribute must hold a REGbase, or the cast throws
            // and the remaining fields stay unread. Each value passes through uintToObj and back
            // through an unboxing cast, so an override of uintToObj must return a boxed uint.
            getProperties();
            while (getNextProperty())
            {
                ((REGbase)prVal).Val = (uint)uintToObj(getByteArray(bytes));
            }
        }
        public virtual void WriteByteArray(Regs bytes)
        {
            // Each attributed property's Val goes through objToUint and is merged into the bytes
            // at its address and bit position, leaving the other bits of the touched bytes
            // unchanged.
            getProperties();
            while (getNextProperty())
            {
                putByteArray(bytes, objToUint(((REGbase)prVal).Val));
            }
        }
        /// <summary>
        /// Returns true only when the reader is on a RegGroup start element named baseName and,
        /// with verChk, its version lies in verMin..verMax; true does not mean any value was
        /// applied. all decides whether element text replaces the value, a def attribute is applied
        /// either way, and preReset and postReset call SetDefault before and after each element.
        /// </summary>
        public virtual bool ReadXML(XmlReader xml, bool all, bool preReset, bool postReset, bool verChk)
        {
            REGbase rb = null;
            bool ret = false;

            if (xml == null) {
                return ret;
            }
            // 読み込む情報が、このグループならば
            if (xml.IsStartElement("RegGroup") && (xml.GetAttribute("name") == baseName)) {
                if (verChk) {
                    // A missing attribute converts to 0 (Convert.ToInt32 of a null string), so it
                    // passes only when verMin is 0; non-numeric text throws and is swallowed,
                    // leaving ret false. Example: with verMin 1 and verMax 3, "2" loads and "4" is
                    // rejected.
                    string s = xml.GetAttribute("version");
                    try {
                        int v = Convert.ToInt32(s);
                        if ((v >= verMin) && (v <= verMax)) {
                            ret = true;
                        }
                    } catch {
                    }
                } else {
                    ret = true;
                }
                if (ret) {  // バージョンがおけ
                    prInfos = GetType().GetProperties();
                    // Each reg element is matched to a public property by name; unknown names are
                    // skipped and any failure on one element is swallowed so the rest still load. A
                    // group without reg elements loads nothing.
                    if (!xml.ReadToDescendant("reg")) {
                        return ret;
                    }
                    do {
                        string name = xml.GetAttribute("name");     // 要素名を取得
                        string def = xml.GetAttribute("def");       // デフォルト値を取得
                        foreach (PropertyInfo pi in prInfos) {
                            if (name == pi.Name) {                  // 要素名と同じクラス名が見つかれば
                                try {
                                    rb = pi.GetValue(this, null) as REGbase;
                                    if (preReset) {
                                        rb.SetDefault();
                                    }
                                    // Non-REGStr values are parsed as unsigned 32-bit decimals, so
                                    // text such as "-1" or "0x10" throws and that element is
                                    // skipped; if preReset already ran, the property is left at
                                    // its SetDefault state.
                                    if (rb is REGStr) {
                                        if (all) {
                                            ((REGStr)rb).StringVal = xml.ReadString();
                                        }
                                        if (def != null) {
                                            ((REGStr)rb).StringDef = def;
                                        }
                                    } else {
                                        if (all) {
                                            // Read as text like REGStr, so the reader stays on
                                            // this element for ReadToNextSibling.
                                            rb.Val = Convert.ToUInt32(xml.ReadString());  // 値を取得
                                        }
                                        if (def != null) {
                                            rb.DefVal = Convert.ToUInt32(def);
                                        }
                                    }
                                    if (postReset) {
                                        rb.SetDefault();
                                    }
                                } catch (Exception) {
                                }
                                // Only the first property with a matching name is used.
                                break;
                            }
                        }
                    }
                    while (xml.ReadToNextSibling("reg"));
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes one RegGroup carrying baseName and the shared verCurr, with one reg child per
        /// REGbase property, the layout ReadXML expects. With allWrite false only properties whose
        /// CanReset() is true are written, so the rest keep their in-memory values when read back;
        /// preSetDefault runs before that check and can change which are emitted.
        /// </summary>
        public virtual void WriteXML(XmlWriter xml, bool allWrite, bool preSetDefault, bool postSetDefault)
        {
            REGbase rb = null;
            if (xml == null) {
                return;
            }

            xml.WriteStartElement(@"RegGroup");                     // グループ開始
            xml.WriteAttributeString("name", baseName);             // 名称属性書き込み
            xml.WriteAttributeString("version", verCurr.ToString());// バージョン属性書き込み

            prInfos = GetType().GetProperties();
            foreach (PropertyInfo pi in prInfos) {
                rb = pi.GetValue(this, null) as REGbase;
                if (rb != null) {
                    if (preSetDefault) {
                        rb.SetDefault();
                    }
                    if (allWrite || rb.CanReset()) {
                        xml.WriteStartElement("reg");               // 要素開始
                        xml.WriteAttributeString("name", pi.Name);  // 名称属性書き込み
                        if (rb is REGStr) {
                            // The default goes in the def attribute and the value as element text,
                            // the same places ReadXML reads them from.
                            xml.WriteAttributeString("def", ((REGStr)rb).StringDef);	// デフォルト値属性書き込み
                            xml.WriteString(((REGStr)rb).StringVal);                    // 値の書き込み
                        } else {
                            xml.WriteAttributeString("def", rb.DefVal.ToString());      // デフォルト値属性書き込み
                            xml.WriteString(rb.Val.ToString());                         // 値の書き込み
                        }
                        xml.WriteEndElement();                      // 要素終了
                    }
                    if (postSetDefault) {
                        rb.SetDefault();
                    }
                }
            }

            xml.WriteEndElement();                                  // グループ終了
        }

        /// <summary>
        /// バイト配列とプロパティ配列の同期をとり、プロパティを順に取り出すために使用
        /// </summary>
        protected virtual void getProperties()
        {
            // Order comes from reflection and is not sorted here; the byte layout depends only on
            // each property's attribute, not its position.
            prInfos = GetType().GetProperties();
            // -1 so the first getNextProperty call examines index 0.
            x = -1;
        }

        /// <summary>
        /// 次のプロパティ配列から、取り出し対象のものを探して返す。対象を示すatributeがなければ、取り出し対象でない
        /// </summary>
        /// <returns>対象が見つかればtrue、なければfalse</returns>
        protected virtual bool getNextProperty()
        {
            RegStoreAttribute[] attr;

            // Pre-increments the cursor; once past the end x stays at prInfos.Length and every
            // later call returns false until getProperties rewinds it. Only the first directly
            // declared RegStoreAttribute is kept in regSA.
            while ((x = x + 1) < prInfos.Length)
            {
                attr = (RegStoreAttribute[])prInfos[x].GetCustomAttributes(typeof(RegStoreAttribute),false);
                // 対象のproperty属性が見つかれば、その情報を記録して抜ける
                if (attr.Length > 0)
                {
                    regSA = attr[0];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 現在のpropertyの値
        /// </summary>
        protected object prVal
        {
            get
            {
                // Valid only after getNextProperty returned true; at x = -1 or past the end the
                // indexing throws.
                return prInfos[x].GetValue(this, null);
            }
            set
            {
                prInfos[x].SetValue(this, value, null);
            }
        }

        /// <summary>
        /// 現在のpropertyの名前
        /// </summary>
        protected string prName
        {
            // Same cursor rule as prVal.
            get { return prInfos[x].Name; }
        }

        /// <summary>
        /// Objectタイプの値を実際の型にキャストヘルパ
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        protected virtual uint objToUint(object obj)
        {
            // An unboxing cast, which throws InvalidCastException unless obj holds exactly a uint;
            // a boxed int of the same value also fails.
            uint ret = (uint)obj;
            return ret;
        }

        protected virtual object uintToObj(uint ui)
        {
            return (object)ui;
        }

        /// <summary>
        /// このクラスが保持するREGクラスの各値に対して一括的に作業を行う
        /// </summary>
        /// <param name="reset">各値を共通動作させるなら</param>
        /// <param name="firstAbs">各値を共通動作する前に、絶対デフォルト値と出力対象値を入れ替えるか</param>
        private void setAllProperty(bool reset, bool firstAbs)
        {
            // Per REGbase property: (reset false, firstAbs false) SetDefault; (true, false) Reset;
            // (false, true) RestoreAbsDefault(false) only; (true, true) RestoreAbsDefault(false)
            // then Reset.
            prInfos = GetType().GetProperties();
            REGbase val;
            foreach (PropertyInfo pi in prInfos) {
                val = pi.GetValue(this, null) as REGbase;
                if (val != null) {
                    if (firstAbs) {
                        val.RestoreAbsDefault(false);
                        if (reset) {
                            val.Reset();
                        }
                    } else {
                        if (reset) {
                            val.Reset();
                        } else {
                            val.SetDefault();
                        }
                    }
                }
            }
        }

        /// <summary>アドレスを始点、シフト値をシフト、ビット長を数値化して取得</summary>
        /// <param name="ba">変換対象のバイト列</param>
        /// <returns>変換後の数値</returns>
        private uint getByteArray(Regs ba)
        {
            // Builds a mask of BitLen ones shifted left by BitStart, then reads bytes Addr+3 down
            // to Addr with Addr as the least significant byte. Bits pushed past bit 31 are lost,
            // so BitStart plus BitLen must not exceed 32.
            uint val = 0;
            uint mask = 0;
            int j = (int)regSA.Addr;
            int i = regSA.BitLen;
            while (i > 0) {
                mask <<= 1;
                mask |= 1;
                i--;
            }
            i = regSA.BitStart;
            while (i > 0) {
                mask <<= 1;
                i--;
            }
            // Example: Addr 0x10, BitStart 4, BitLen 8 gives mask 0xFF0; only ba[0x11] (mask 0x0F)
            // and ba[0x10] (mask 0xF0) are read, val becomes (ba[0x11] & 0x0F) << 8 | (ba[0x10] &
            // 0xF0), and the shift by 4 leaves the 8-bit field.
            i = 3;
            while (i >= 0) {
                val <<= 8;
                // The mask's top byte lines up with byte Addr+i here because the mask moves up 8
                // bits after each byte while val moves up before it; bytes the mask skips are
                // never read.
                if ((mask & 0xff000000) > 0) {
                    val |= (uint)(ba[j + i] & (mask >> 24));
                }
                mask <<= 8;
                i--;
            }
            // The whole BitStart is shifted out, as putByteArray shifted it in.
            i = regSA.BitStart;
            val >>= i;

            return val;
        }

        /// <summary>アドレスを始点、シフト値をシフト、ビット長に数値を書き込む</summary>
        /// <param name="ba">書き込み対象A</param>
        /// <param name="val">書き込み数値</param>
        private void putByteArray(Regs ba, uint val)
        {
            // Shifts mask and value together by BitStart, then walks bytes Addr..Addr+3 lowest
            // first, replacing only masked bits so neighbouring fields in the same byte survive;
            // value bits beyond BitLen are cut off by the mask. Example: val 0xAB in the field
            // above becomes 0xAB0 under mask 0xFF0, so ba[0x10] gets high nibble 0xB and ba[0x11]
            // low nibble 0xA, which getByteArray reads back as 0xAB.
            byte wdata;
            uint mask = 0;
            int j = (int)regSA.Addr;
            int i = regSA.BitLen;
            while (i > 0) {
                mask <<= 1;
                mask |= 1;
                i--;
            }
            i = (int)regSA.BitStart;
            while (i > 0) {
                mask <<= 1;
                val <<= 1;
                i--;
            }
            i = 0;
            while (i < 4){
                // Bytes outside the mask are neither read nor written.
                if ((mask & 0xff) > 0) {
                    wdata = ba[j + i];
                    wdata &= (byte)~(mask & 0xff);
                    wdata |= (byte)(mask & val);
                    ba[j + i] = wdata;
                }
                mask >>= 8;
                val >>= 8;
                i++;
            }
        }

        /// <summary>
        /// implementation for ILocalize
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public LocalizeHelp Localize
        {
            get
            {
                return localize;
            }
        }

        /// <summary>
        /// Menu_Text goes through this virtual method, so an override also changes the menu text.
        /// </summary>
        public virtual string Loc(string id)
        {
            return localize.LocNotSyncron(id);
        }

        private void resxSyncron(bool noClear)
        {
        }

        /// <summary>Cloneを実装するメソッド（このレベルのフィールド全部, Privateにも適応される）</summary>
        /// <returns>新たなRegBaseClass</returns>
        public virtual object Clone()
        {
            // MemberwiseClone copies every field by reference; the loop then gives the copy its
            // own clone of each REGbase in a non-public instance field of the runtime type.
            // Private fields declared on base classes are not returned by GetFields, so REGbase
            // objects held there, in public fields or in arrays such as Comms stay shared with the
            // original, as do localize, menuBmp and editForm.
            RegBaseClass rbc = (RegBaseClass)MemberwiseClone();
            Type ty = rbc.GetType();
            // フィールドがREGbaseならCloneで置き換える
            FieldInfo[] fiList = ty.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (FieldInfo fi in fiList) {
                object val = fi.GetValue(this);
                if (val is REGbase) {
                    REGbase destRB = (REGbase)val;
                    REGbase valRB = (REGbase)destRB.Clone();
                    fi.SetValue(rbc, valRB);
                }
            }
            return rbc;
        }
    }
}
