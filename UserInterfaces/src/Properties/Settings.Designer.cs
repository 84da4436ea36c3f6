namespace UserInterfaces.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public System.Drawing.Color VertexBorderColor {
            get {
                return ((System.Drawing.Color)(this["VertexBorderColor"]));
            }
            set {
                this["VertexBorderColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public System.Drawing.Color VertexFillColor {
            get {
                return ((System.Drawing.Color)(this["VertexFillColor"]));
            }
            set {
                this["VertexFillColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Aqua")]
        public System.Drawing.Color VertexHighLightedFillColor {
            get {
                return ((System.Drawing.Color)(this["VertexHighLightedFillColor"]));
            }
            set {
                this["VertexHighLightedFillColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public System.Drawing.Color VertexLabelColor {
            get {
                return ((System.Drawing.Color)(this["VertexLabelColor"]));
            }
            set {
                this["VertexLabelColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public System.Drawing.Color EdgeColor {
            get {
                return ((System.Drawing.Color)(this["EdgeColor"]));
            }
            set {
                this["EdgeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public System.Drawing.Color EdgeHighlightedColor {
            get {
                return ((System.Drawing.Color)(this["EdgeHighlightedColor"]));
            }
            set {
                this["EdgeHighlightedColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int MarkerSize {
            get {
                return ((int)(this["MarkerSize"]));
            }
            set {
                this["MarkerSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int EdgeLineWidth {
            get {
                return ((int)(this["EdgeLineWidth"]));
            }
            set {
                this["EdgeLineWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int EdgeHighlightedLineWidth {
            get {
                return ((int)(this["EdgeHighlightedLineWidth"]));
            }
            set {
                this["EdgeHighlightedLineWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int SelfEdgeDiameter {
            get {
                return ((int)(this["SelfEdgeDiameter"]));
            }
            set {
                this["SelfEdgeDiameter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int LineHitTolerance {
            get {
                return ((int)(this["LineHitTolerance"]));
            }
            set {
                this["LineHitTolerance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int SolvingTimeLimit {
            get {
                return ((int)(this["SolvingTimeLimit"]));
            }
            set {
                this["SolvingTimeLimit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        public int AcceptancePercentage {
            get {
                return ((int)(this["AcceptancePercentage"]));
            }
            set {
                this["AcceptancePercentage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int NumberOfTests {
            get {
                return ((int)(this["NumberOfTests"]));
            }
            set {
                this["NumberOfTests"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11")]
        public int NumberOfSubcases {
            get {
                return ((int)(this["NumberOfSubcases"]));
            }
            set {
                this["NumberOfSubcases"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 0, 0")]
        public System.Drawing.Color Color000Percent {
            get {
                return ((System.Drawing.Color)(this["Color000Percent"]));
            }
            set {
                this["Color000Percent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 52, 0")]
        public System.Drawing.Color Color010Percent {
            get {
                return ((System.Drawing.Color)(this["Color010Percent"]));
            }
            set {
                this["Color010Percent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 100, 0")]
        public System.Drawing.Color Color020Percent {
            get {
                return ((System.Drawing.Color)(this["Color020Percent"]));
            }
            set {
                this["Color020Percent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 155, 0")]
        public System.Drawing.Color Color030Percent {
            get {
                return ((System.Drawing.Color)(this["Color030Percent"]));
            }
            set {
                this["Color030Percent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 184, 0")]
        public System.Drawing.Color Color040Percent {
            get {
                return ((System.Drawing.Color)(this["Color040Percent"]));
            }
            set {
                this["Color040Percent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 211, 0")]
        public System.Drawing.Color Color050Percent {
            get {
                return ((System.Drawing.Color)(this["Color050Percent"]));
            }
            set {
                this["Color050Percent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 238, 0")]
        public System.Drawing.Color Color060Percent {
            get {
                return ((System.Drawing.Color)(this["Color060Percent"]));
            }
            set {
                this["Color060Percent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("238, 252, 21")]
        public System.Drawing.Color Color070Percent {
            get {
                return ((System.Drawing.Color)(this["Color070Percent"]));
            }
            set {
                this["Color070Percent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("207, 247, 61")]
        public System.Drawing.Color Color080Percent {
            get {
                return ((System.Drawing.Color)(this["Color080Percent"]));
            }
            set {
                this["Color080Percent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("175, 242, 103")]
        public System.Drawing.Color Color090Percent {
            get {
                return ((System.Drawing.Color)(this["Color090Percent"]));
            }
            set {
                this["Color090Percent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("144, 238, 144")]
        public System.Drawing.Color Color100Percent {
            get {
                return ((System.Drawing.Color)(this["Color100Percent"]));
            }
            set {
                this["Color100Percent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AssembliesToDelete {
            get {
                return ((string)(this["AssembliesToDelete"]));
            }
            set {
                this["AssembliesToDelete"] = value;
            }
        }
    }
}
