[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class Resources2 {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal Resources2() {
    }
    
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringTable.Lookup(-61988080), typeof(Resources2).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    
    internal static global::System.Globalization.CultureInfo GetResourceCulture() {
        return resourceCulture;
    }
    
    internal static void SetResourceCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource01() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988091), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource02() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988038), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource03() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988647), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource04() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988614), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource05() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988711), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource06() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988699), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource07() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988797), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource08() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988740), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource09() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988834), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetStringResource01() {
        return GetResourceManager().GetString(StringTable.Lookup(-61988814), resourceCulture);
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource10() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988817), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource11() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988411), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource12() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988365), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource13() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988378), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource14() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988373), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource15() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988479), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource16() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988420), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static byte[] GetBinaryResource01() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988435), resourceCulture);
        return ((byte[])(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource17() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988517), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Icon GetIconResource() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988544), resourceCulture);
        return ((System.Drawing.Icon)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource18() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988491), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource19() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988488), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetStringResource02() {
        return GetResourceManager().GetString(StringTable.Lookup(-61988504), resourceCulture);
    }
    
    internal static string GetStringResource03() {
        return GetResourceManager().GetString(StringTable.Lookup(-61988604), resourceCulture);
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource20() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988545), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource21() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61988566), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource22() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61945302), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource23() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985082), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource24() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985039), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource25() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61938900), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource26() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985045), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource27() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985151), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource28() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985094), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetStringResource04() {
        return GetResourceManager().GetString(StringTable.Lookup(-61985196), resourceCulture);
    }
    
    internal static byte[] GetBinaryResource02() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985211), resourceCulture);
        return ((byte[])(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource29() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985204), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetStringResource05() {
        return GetResourceManager().GetString(StringTable.Lookup(-61985168), resourceCulture);
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource30() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985170), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource31() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985264), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource32() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985276), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource33() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985229), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource34() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61985246), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource35() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61984816), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource36() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61984818), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource37() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61984769), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource38() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61984789), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetStringResource06() {
        return GetResourceManager().GetString(StringTable.Lookup(-61984892), resourceCulture);
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource39() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61984843), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource40() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61984864), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource41() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61984929), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource42() {
        object obj = GetResourceManager().GetObject(StringTable.Lookup(-61984910), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
}
