namespace PelteTix.I18N.Resources {
    internal partial class DTCCodes {

        internal static string P0898 {
            get {
                return ResourceManager.GetString("P0898", resourceCulture);
            }
        }
        
        internal static string P0899 {
            get {
                return ResourceManager.GetString("P0899", resourceCulture);
            }
        }
        
        internal static string P0900 {
            get {
                return ResourceManager.GetString("P0900", resourceCulture);
            }
        }
        
        internal static string P0901 {
            get {
                return ResourceManager.GetString("P0901", resourceCulture);
            }
        }
        
        internal static string P0902 {
            get {
                return ResourceManager.GetString("P0902", resourceCulture);
            }
        }
        
        internal static string P0903 {
            get {
                return ResourceManager.GetString("P0903", resourceCulture);
            }
        }
        
        internal static string P0904 {
            get {
                return ResourceManager.GetString("P0904", resourceCulture);
            }
        }
        
        internal static string P0905 {
            get {
                return ResourceManager.GetString("P0905", resourceCulture);
            }
        }
        
        internal static string P0906 {
            get {
                return ResourceManager.GetString("P0906", resourceCulture);
            }
        }
        
        internal static string P0907 {
            get {
                return ResourceManager.GetString("P0907", resourceCulture);
            }
        }
        
        internal static string P0908 {
            get {
                return ResourceManager.GetString("P0908", resourceCulture);
            }
        }

        internal static string P0909 {
            get {
                return ResourceManager.GetString("P0909", resourceCulture);
            }
        }

        internal static string P0910 {
            get {
                return ResourceManager.GetString("P0910", resourceCulture);
            }
        }
        
        internal static string P0911 {
            get {
                return ResourceManager.GetString("P0911", resourceCulture);
            }
        }
        
        internal static string P0912 {
            get {
                return ResourceManager.GetString("P0912", resourceCulture);
            }
        }
        
        internal static string P0913 {
            get {
                return ResourceManager.GetString("P0913", resourceCulture);
            }
        }
        
        internal static string P0914 {
            get {
                return ResourceManager.GetString("P0914", resourceCulture);
            }
        }
        
        internal static string P0915 {
            get {
                return ResourceManager.GetString("P0915", resourceCulture);
            }
        }
        
        internal static string P0916 {
            get {
                return ResourceManager.GetString("P0916", resourceCulture);
            }
        }
        
        internal static string P0917 {
            get {
                return ResourceManager.GetString("P0917", resourceCulture);
            }
        }
        
        internal static string P0918 {
            get {
                return ResourceManager.GetString("P0918", resourceCulture);
            }
        }
        
        internal static string P0919 {
            get {
                return ResourceManager.GetString("P0919", resourceCulture);
            }
        }
        
        internal static string P0920 {
            get {
                return ResourceManager.GetString("P0920", resourceCulture);
            }
        }

        internal static string P0921 {
            get {
                return ResourceManager.GetString("P0921", resourceCulture);
            }
        }
        
        internal static string P0922 {
            get {
                return ResourceManager.GetString("P0922", resourceCulture);
            }
        }
        
        internal static string P0923 {
            get {
                return ResourceManager.GetString("P0923", resourceCulture);
            }
        }
        
        internal static string P0924 {
            get {
                return ResourceManager.GetString("P0924", resourceCulture);
            }
        }
        
        internal static string P0925 {
            get {
                return ResourceManager.GetString("P0925", resourceCulture);
            }
        }
        
        internal static string P0926 {
            get {
                return ResourceManager.GetString("P0926", resourceCulture);
            }
        }
        
        internal static string P0927 {
            get {
                return ResourceManager.GetString("P0927", resourceCulture);
            }
        }
        
        internal static string P0928 {
            get {
                return ResourceManager.GetString("P0928", resourceCulture);
            }
        }

        internal static string P0929 {
            get {
                return ResourceManager.GetString("P0929", resourceCulture);
            }
        }

        internal static string P092A {
            get {
                return ResourceManager.GetString("P092A", resourceCulture);
            }
        }
        
        internal static string P092B {
            get {
                return ResourceManager.GetString("P092B", resourceCulture);
            }
        }
        
        internal static string P092C {
            get {
                return ResourceManager.GetString("P092C", resourceCulture);
            }
        }
        
        internal static string P092D {
            get {
                return ResourceManager.GetString("P092D", resourceCulture);
            }
        }
        
        internal static string P0930 {
            get {
                return ResourceManager.GetString("P0930", resourceCulture);
            }
        }

        internal static string P0931 {
            get {
                return ResourceManager.GetString("P0931", resourceCulture);
            }
        }
        
        internal static string P0932 {
            get {
                return ResourceManager.GetString("P0932", resourceCulture);
            }
        }
        
        internal static string P0933 {
            get {
                return ResourceManager.GetString("P0933", resourceCulture);
            }
        }
        
        internal static string P0934 {
            get {
                return ResourceManager.GetString("P0934", resourceCulture);
            }
        }

        internal static string P0935 {
            get {
                return ResourceManager.GetString("P0935", resourceCulture);
            }
        }
        
        internal static string P0936 {
            get {
                return ResourceManager.GetString("P0936", resourceCulture);
            }
        }
        
        internal static string P0937 {
            get {
                return ResourceManager.GetString("P0937", resourceCulture);
            }
        }

        internal static string P0938 {
            get {
                return ResourceManager.GetString("P0938", resourceCulture);
            }
        }
        
        internal static string P0939 {
            get {
                return ResourceManager.GetString("P0939", resourceCulture);
            }
        }

        internal static string P0940 {
            get {
                return ResourceManager.GetString("P0940", resourceCulture);
            }
        }
        
        internal static string P0941 {
            get {
                return ResourceManager.GetString("P0941", resourceCulture);
            }
        }
        
        internal static string P0942 {
            get {
                return ResourceManager.GetString("P0942", resourceCulture);
            }
        }
        
        internal static string P0943 {
            get {
                return ResourceManager.GetString("P0943", resourceCulture);
            }
        }

        internal static string P0944 {
            get {
                return ResourceManager.GetString("P0944", resourceCulture);
            }
        }
        
        internal static string P0945 {
            get {
                return ResourceManager.GetString("P0945", resourceCulture);
            }
        }
        
        internal static string P0946 {
            get {
                return ResourceManager.GetString("P0946", resourceCulture);
            }
        }
        
        internal static string P0947 {
            get {
                return ResourceManager.GetString("P0947", resourceCulture);
            }
        }
        
        internal static string P0948 {
            get {
                return ResourceManager.GetString("P0948", resourceCulture);
            }
        }

        internal static string P0949 {
            get {
                return ResourceManager.GetString("P0949", resourceCulture);
            }
        }
        
        internal static string P0950 {
            get {
                return ResourceManager.GetString("P0950", resourceCulture);
            }
        }
        
        internal static string P0951 {
            get {
                return ResourceManager.GetString("P0951", resourceCulture);
            }
        }
        
        internal static string P0952 {
            get {
                return ResourceManager.GetString("P0952", resourceCulture);
            }
        }

        internal static string P0953 {
            get {
                return ResourceManager.GetString("P0953", resourceCulture);
            }
        }
        
        internal static string P0954 {
            get {
                return ResourceManager.GetString("P0954", resourceCulture);
            }
        }
        
        internal static string P0955 {
            get {
                return ResourceManager.GetString("P0955", resourceCulture);
            }
        }
        
        internal static string P0956 {
            get {
                return ResourceManager.GetString("P0956", resourceCulture);
            }
        }

        internal static string P0957 {
            get {
                return ResourceManager.GetString("P0957", resourceCulture);
            }
        }
        
        internal static string P0958 {
            get {
                return ResourceManager.GetString("P0958", resourceCulture);
            }
        }
        
        internal static string P0959 {
            get {
                return ResourceManager.GetString("P0959", resourceCulture);
            }
        }

        internal static string P0960 {
            get {
                return ResourceManager.GetString("P0960", resourceCulture);
            }
        }
        
        internal static string P0961 {
            get {
                return ResourceManager.GetString("P0961", resourceCulture);
            }
        }
        
        internal static string P0962 {
            get {
                return ResourceManager.GetString("P0962", resourceCulture);
            }
        }
        
        internal static string P0963 {
            get {
                return ResourceManager.GetString("P0963", resourceCulture);
            }
        }
        
        internal static string P0964 {
            get {
                return ResourceManager.GetString("P0964", resourceCulture);
            }
        }

        internal static string P0965 {
            get {
                return ResourceManager.GetString("P0965", resourceCulture);
            }
        }
        
        internal static string P0966 {
            get {
                return ResourceManager.GetString("P0966", resourceCulture);
            }
        }
        
        internal static string P0967 {
            get {
                return ResourceManager.GetString("P0967", resourceCulture);
            }
        }

        internal static string P0968 {
            get {
                return ResourceManager.GetString("P0968", resourceCulture);
            }
        }
        
        internal static string P0969 {
            get {
                return ResourceManager.GetString("P0969", resourceCulture);
            }
        }
        
        internal static string P0970 {
            get {
                return ResourceManager.GetString("P0970", resourceCulture);
            }
        }
        
        internal static string P0971 {
            get {
                return ResourceManager.GetString("P0971", resourceCulture);
            }
        }

        internal static string P0972 {
            get {
                return ResourceManager.GetString("P0972", resourceCulture);
            }
        }
        
        internal static string P0973 {
            get {
                return ResourceManager.GetString("P0973", resourceCulture);
            }
        }
        
        internal static string P0974 {
            get {
                return ResourceManager.GetString("P0974", resourceCulture);
            }
        }

        internal static string P0975 {
            get {
                return ResourceManager.GetString("P0975", resourceCulture);
            }
        }
        
        internal static string P0976 {
            get {
                return ResourceManager.GetString("P0976", resourceCulture);
            }
        }
        
        internal static string P0977 {
            get {
                return ResourceManager.GetString("P0977", resourceCulture);
            }
        }

        internal static string P0978 {
            get {
                return ResourceManager.GetString("P0978", resourceCulture);
            }
        }
        
        internal static string P0979 {
            get {
                return ResourceManager.GetString("P0979", resourceCulture);
            }
        }
        
        internal static string P0980 {
            get {
                return ResourceManager.GetString("P0980", resourceCulture);
            }
        }
        
        internal static string P0981 {
            get {
                return ResourceManager.GetString("P0981", resourceCulture);
            }
        }

        internal static string P0982 {
            get {
                return ResourceManager.GetString("P0982", resourceCulture);
            }
        }
        
        internal static string P0983 {
            get {
                return ResourceManager.GetString("P0983", resourceCulture);
            }
        }
        
        internal static string P0984 {
            get {
                return ResourceManager.GetString("P0984", resourceCulture);
            }
        }

        internal static string P0985 {
            get {
                return ResourceManager.GetString("P0985", resourceCulture);
            }
        }
        
        internal static string P0986 {
            get {
                return ResourceManager.GetString("P0986", resourceCulture);
            }
        }
        
        internal static string P0987 {
            get {
                return ResourceManager.GetString("P0987", resourceCulture);
            }
        }

        internal static string P0988 {
            get {
                return ResourceManager.GetString("P0988", resourceCulture);
            }
        }
        
        internal static string P0989 {
            get {
                return ResourceManager.GetString("P0989", resourceCulture);
            }
        }

        internal static string P0990 {
            get {
                return ResourceManager.GetString("P0990", resourceCulture);
            }
        }
        
        internal static string P0991 {
            get {
                return ResourceManager.GetString("P0991", resourceCulture);
            }
        }
        
        internal static string P0992 {
            get {
                return ResourceManager.GetString("P0992", resourceCulture);
            }
        }

        internal static string P0993 {
            get {
                return ResourceManager.GetString("P0993", resourceCulture);
            }
        }
        
        internal static string P0994 {
            get {
                return ResourceManager.GetString("P0994", resourceCulture);
            }
        }
        
        internal static string P0995 {
            get {
                return ResourceManager.GetString("P0995", resourceCulture);
            }
        }
        
        internal static string P0996 {
            get {
                return ResourceManager.GetString("P0996", resourceCulture);
            }
        }

        internal static string P0997 {
            get {
                return ResourceManager.GetString("P0997", resourceCulture);
            }
        }
        
        internal static string P0998 {
            get {
                return ResourceManager.GetString("P0998", resourceCulture);
            }
        }
        
        internal static string P0999 {
            get {
                return ResourceManager.GetString("P0999", resourceCulture);
            }
        }
        
        internal static string P099A {
            get {
                return ResourceManager.GetString("P099A", resourceCulture);
            }
        }

        internal static string P099B {
            get {
                return ResourceManager.GetString("P099B", resourceCulture);
            }
        }
        
        internal static string P099C {
            get {
                return ResourceManager.GetString("P099C", resourceCulture);
            }
        }
        
        internal static string P099D {
            get {
                return ResourceManager.GetString("P099D", resourceCulture);
            }
        }

        internal static string P099E {
            get {
                return ResourceManager.GetString("P099E", resourceCulture);
            }
        }
        
        internal static string P099F {
            get {
                return ResourceManager.GetString("P099F", resourceCulture);
            }
        }
        
        internal static string P0A00 {
            get {
                return ResourceManager.GetString("P0A00", resourceCulture);
            }
        }
        
        internal static string P0A01 {
            get {
                return ResourceManager.GetString("P0A01", resourceCulture);
            }
        }

        internal static string P0A02 {
            get {
                return ResourceManager.GetString("P0A02", resourceCulture);
            }
        }
        
        internal static string P0A03 {
            get {
                return ResourceManager.GetString("P0A03", resourceCulture);
            }
        }
        
        internal static string P0A04 {
            get {
                return ResourceManager.GetString("P0A04", resourceCulture);
            }
        }
        
        internal static string P0A05 {
            get {
                return ResourceManager.GetString("P0A05", resourceCulture);
            }
        }

        internal static string P0A06 {
            get {
                return ResourceManager.GetString("P0A06", resourceCulture);
            }
        }
        
        internal static string P0A07 {
            get {
                return ResourceManager.GetString("P0A07", resourceCulture);
            }
        }
        
        internal static string P0A08 {
            get {
                return ResourceManager.GetString("P0A08", resourceCulture);
            }
        }

        internal static string P0A09 {
            get {
                return ResourceManager.GetString("P0A09", resourceCulture);
            }
        }
        
        internal static string P0A0A {
            get {
                return ResourceManager.GetString("P0A0A", resourceCulture);
            }
        }
        
        internal static string P0A0B {
            get {
                return ResourceManager.GetString("P0A0B", resourceCulture);
            }
        }
        
        internal static string P0A0C {
            get {
                return ResourceManager.GetString("P0A0C", resourceCulture);
            }
        }

        internal static string P0A0D {
            get {
                return ResourceManager.GetString("P0A0D", resourceCulture);
            }
        }
        
        internal static string P0A0E {
            get {
                return ResourceManager.GetString("P0A0E", resourceCulture);
            }
        }
        
        internal static string P0A0F {
            get {
                return ResourceManager.GetString("P0A0F", resourceCulture);
            }
        }

        internal static string P0A10 {
            get {
                return ResourceManager.GetString("P0A10", resourceCulture);
            }
        }
        
        internal static string P0A11 {
            get {
                return ResourceManager.GetString("P0A11", resourceCulture);
            }
        }
        
        internal static string P0A12 {
            get {
                return ResourceManager.GetString("P0A12", resourceCulture);
            }
        }
        
        internal static string P0A13 {
            get {
                return ResourceManager.GetString("P0A13", resourceCulture);
            }
        }
        
        internal static string P0A14 {
            get {
                return ResourceManager.GetString("P0A14", resourceCulture);
            }
        }
        
        internal static string P0A15 {
            get {
                return ResourceManager.GetString("P0A15", resourceCulture);
            }
        }
        
        internal static string P0A16 {
            get {
                return ResourceManager.GetString("P0A16", resourceCulture);
            }
        }

        internal static string P0A17 {
            get {
                return ResourceManager.GetString("P0A17", resourceCulture);
            }
        }
        
        internal static string P0A18 {
            get {
                return ResourceManager.GetString("P0A18", resourceCulture);
            }
        }
        
        internal static string P0A19 {
            get {
                return ResourceManager.GetString("P0A19", resourceCulture);
            }
        }
        
        internal static string P0A1A {
            get {
                return ResourceManager.GetString("P0A1A", resourceCulture);
            }
        }

        internal static string P0A1B {
            get {
                return ResourceManager.GetString("P0A1B", resourceCulture);
            }
        }
        
        internal static string P0A1C {
            get {
                return ResourceManager.GetString("P0A1C", resourceCulture);
            }
        }

        internal static string P0A1D {
            get {
                return ResourceManager.GetString("P0A1D", resourceCulture);
            }
        }
        
        internal static string P0A1E {
            get {
                return ResourceManager.GetString("P0A1E", resourceCulture);
            }
        }
        
        internal static string P0A1F {
            get {
                return ResourceManager.GetString("P0A1F", resourceCulture);
            }
        }
        
        internal static string P0A20 {
            get {
                return ResourceManager.GetString("P0A20", resourceCulture);
            }
        }

        internal static string P0A21 {
            get {
                return ResourceManager.GetString("P0A21", resourceCulture);
            }
        }
        
        internal static string P0A22 {
            get {
                return ResourceManager.GetString("P0A22", resourceCulture);
            }
        }
        
        internal static string P0A23 {
            get {
                return ResourceManager.GetString("P0A23", resourceCulture);
            }
        }
        
        internal static string P0A24 {
            get {
                return ResourceManager.GetString("P0A24", resourceCulture);
            }
        }

        internal static string P0A25 {
            get {
                return ResourceManager.GetString("P0A25", resourceCulture);
            }
        }
        
        internal static string P0A26 {
            get {
                return ResourceManager.GetString("P0A26", resourceCulture);
            }
        }
        
        internal static string P0A27 {
            get {
                return ResourceManager.GetString("P0A27", resourceCulture);
            }
        }

        internal static string P0A28 {
            get {
                return ResourceManager.GetString("P0A28", resourceCulture);
            }
        }
        
        internal static string P0A29 {
            get {
                return ResourceManager.GetString("P0A29", resourceCulture);
            }
        }
        
        internal static string P0A2A {
            get {
                return ResourceManager.GetString("P0A2A", resourceCulture);
            }
        }
        
        internal static string P0A2B {
            get {
                return ResourceManager.GetString("P0A2B", resourceCulture);
            }
        }

        internal static string P0A2C {
            get {
                return ResourceManager.GetString("P0A2C", resourceCulture);
            }
        }
        
        internal static string P0A2D {
            get {
                return ResourceManager.GetString("P0A2D", resourceCulture);
            }
        }
        
        internal static string P0A2E {
            get {
                return ResourceManager.GetString("P0A2E", resourceCulture);
            }
        }
        
        internal static string P0A2F {
            get {
                return ResourceManager.GetString("P0A2F", resourceCulture);
            }
        }

        internal static string P0A30 {
            get {
                return ResourceManager.GetString("P0A30", resourceCulture);
            }
        }
        
        internal static string P0A31 {
            get {
                return ResourceManager.GetString("P0A31", resourceCulture);
            }
        }
        
        internal static string P0A32 {
            get {
                return ResourceManager.GetString("P0A32", resourceCulture);
            }
        }

        internal static string P0A33 {
            get {
                return ResourceManager.GetString("P0A33", resourceCulture);
            }
        }
        
        internal static string P0A34 {
            get {
                return ResourceManager.GetString("P0A34", resourceCulture);
            }
        }
        
        internal static string P0A35 {
            get {
                return ResourceManager.GetString("P0A35", resourceCulture);
            }
        }

        internal static string P0A36 {
            get {
                return ResourceManager.GetString("P0A36", resourceCulture);
            }
        }
        
        internal static string P0A37 {
            get {
                return ResourceManager.GetString("P0A37", resourceCulture);
            }
        }
        
        internal static string P0A38 {
            get {
                return ResourceManager.GetString("P0A38", resourceCulture);
            }
        }

        internal static string P0A39 {
            get {
                return ResourceManager.GetString("P0A39", resourceCulture);
            }
        }

        internal static string P0A3A {
            get {
                return ResourceManager.GetString("P0A3A", resourceCulture);
            }
        }
        
        internal static string P0A3B {
            get {
                return ResourceManager.GetString("P0A3B", resourceCulture);
            }
        }
        
        internal static string P0A3C {
            get {
                return ResourceManager.GetString("P0A3C", resourceCulture);
            }
        }

        internal static string P0A3D {
            get {
                return ResourceManager.GetString("P0A3D", resourceCulture);
            }
        }
        
        internal static string P0A3E {
            get {
                return ResourceManager.GetString("P0A3E", resourceCulture);
            }
        }

        internal static string P0A3F {
            get {
                return ResourceManager.GetString("P0A3F", resourceCulture);
            }
        }
        
        internal static string P0A40 {
            get {
                return ResourceManager.GetString("P0A40", resourceCulture);
            }
        }
        
        internal static string P0A41 {
            get {
                return ResourceManager.GetString("P0A41", resourceCulture);
            }
        }
        
        internal static string P0A42 {
            get {
                return ResourceManager.GetString("P0A42", resourceCulture);
            }
        }

        internal static string P0A43 {
            get {
                return ResourceManager.GetString("P0A43", resourceCulture);
            }
        }
        
        internal static string P0A44 {
            get {
                return ResourceManager.GetString("P0A44", resourceCulture);
            }
        }

        internal static string P0A45 {
            get {
                return ResourceManager.GetString("P0A45", resourceCulture);
            }
        }
        
        internal static string P0A46 {
            get {
                return ResourceManager.GetString("P0A46", resourceCulture);
            }
        }
        
        internal static string P0A47 {
            get {
                return ResourceManager.GetString("P0A47", resourceCulture);
            }
        }

        internal static string P0A48 {
            get {
                return ResourceManager.GetString("P0A48", resourceCulture);
            }
        }
        
        internal static string P0A49 {
            get {
                return ResourceManager.GetString("P0A49", resourceCulture);
            }
        }
        
        internal static string P0A4A {
            get {
                return ResourceManager.GetString("P0A4A", resourceCulture);
            }
        }

        internal static string P0A4B {
            get {
                return ResourceManager.GetString("P0A4B", resourceCulture);
            }
        }
        
        internal static string P0A4C {
            get {
                return ResourceManager.GetString("P0A4C", resourceCulture);
            }
        }
        
        internal static string P0A4D {
            get {
                return ResourceManager.GetString("P0A4D", resourceCulture);
            }
        }
        
        internal static string P0A4E {
            get {
                return ResourceManager.GetString("P0A4E", resourceCulture);
            }
        }

        internal static string P0A4F {
            get {
                return ResourceManager.GetString("P0A4F", resourceCulture);
            }
        }
        
        internal static string P0A50 {
            get {
                return ResourceManager.GetString("P0A50", resourceCulture);
            }
        }
        
        internal static string P0A51 {
            get {
                return ResourceManager.GetString("P0A51", resourceCulture);
            }
        }
        
        internal static string P0A52 {
            get {
                return ResourceManager.GetString("P0A52", resourceCulture);
            }
        }

        internal static string P0A53 {
            get {
                return ResourceManager.GetString("P0A53", resourceCulture);
            }
        }
        
        internal static string P0A54 {
            get {
                return ResourceManager.GetString("P0A54", resourceCulture);
            }
        }
        
        internal static string P0A55 {
            get {
                return ResourceManager.GetString("P0A55", resourceCulture);
            }
        }
        
        internal static string P0A56 {
            get {
                return ResourceManager.GetString("P0A56", resourceCulture);
            }
        }

        internal static string P0A57 {
            get {
                return ResourceManager.GetString("P0A57", resourceCulture);
            }
        }
        
        internal static string P0A58 {
            get {
                return ResourceManager.GetString("P0A58", resourceCulture);
            }
        }
        
        internal static string P0A59 {
            get {
                return ResourceManager.GetString("P0A59", resourceCulture);
            }
        }

        internal static string P0A5A {
            get {
                return ResourceManager.GetString("P0A5A", resourceCulture);
            }
        }
        
        internal static string P0A5B {
            get {
                return ResourceManager.GetString("P0A5B", resourceCulture);
            }
        }
        
        internal static string P0A5C {
            get {
                return ResourceManager.GetString("P0A5C", resourceCulture);
            }
        }

        internal static string P0A5D {
            get {
                return ResourceManager.GetString("P0A5D", resourceCulture);
            }
        }
        
        internal static string P0A5E {
            get {
                return ResourceManager.GetString("P0A5E", resourceCulture);
            }
        }
        
        internal static string P0A5F {
            get {
                return ResourceManager.GetString("P0A5F", resourceCulture);
            }
        }

        internal static string P0A60 {
            get {
                return ResourceManager.GetString("P0A60", resourceCulture);
            }
        }
        
        internal static string P0A61 {
            get {
                return ResourceManager.GetString("P0A61", resourceCulture);
            }
        }
        
        internal static string P0A62 {
            get {
                return ResourceManager.GetString("P0A62", resourceCulture);
            }
        }

        internal static string P0A63 {
            get {
                return ResourceManager.GetString("P0A63", resourceCulture);
            }
        }
        
        internal static string P0A64 {
            get {
                return ResourceManager.GetString("P0A64", resourceCulture);
            }
        }
        
        internal static string P0A65 {
            get {
                return ResourceManager.GetString("P0A65", resourceCulture);
            }
        }

        internal static string P0A66 {
            get {
                return ResourceManager.GetString("P0A66", resourceCulture);
            }
        }
        
        internal static string P0A67 {
            get {
                return ResourceManager.GetString("P0A67", resourceCulture);
            }
        }
        
        internal static string P0A68 {
            get {
                return ResourceManager.GetString("P0A68", resourceCulture);
            }
        }

        internal static string P0A69 {
            get {
                return ResourceManager.GetString("P0A69", resourceCulture);
            }
        }
        
        internal static string P0A6A {
            get {
                return ResourceManager.GetString("P0A6A", resourceCulture);
            }
        }
        
        internal static string P0A6B {
            get {
                return ResourceManager.GetString("P0A6B", resourceCulture);
            }
        }

        internal static string P0A6C {
            get {
                return ResourceManager.GetString("P0A6C", resourceCulture);
            }
        }
        
        internal static string P0A6D {
            get {
                return ResourceManager.GetString("P0A6D", resourceCulture);
            }
        }
        
        internal static string P0A6E {
            get {
                return ResourceManager.GetString("P0A6E", resourceCulture);
            }
        }
        
        internal static string P0A6F {
            get {
                return ResourceManager.GetString("P0A6F", resourceCulture);
            }
        }

        internal static string P0A70 {
            get {
                return ResourceManager.GetString("P0A70", resourceCulture);
            }
        }
        
        internal static string P0A71 {
            get {
                return ResourceManager.GetString("P0A71", resourceCulture);
            }
        }
        
        internal static string P0A72 {
            get {
                return ResourceManager.GetString("P0A72", resourceCulture);
            }
        }
        
        internal static string P0A73 {
            get {
                return ResourceManager.GetString("P0A73", resourceCulture);
            }
        }
        
        internal static string P0A74 {
            get {
                return ResourceManager.GetString("P0A74", resourceCulture);
            }
        }
        
        internal static string P0A75 {
            get {
                return ResourceManager.GetString("P0A75", resourceCulture);
            }
        }
        
        internal static string P0A76 {
            get {
                return ResourceManager.GetString("P0A76", resourceCulture);
            }
        }

        internal static string P0A77 {
            get {
                return ResourceManager.GetString("P0A77", resourceCulture);
            }
        }
        
        internal static string P0A78 {
            get {
                return ResourceManager.GetString("P0A78", resourceCulture);
            }
        }
        
        internal static string P0A79 {
            get {
                return ResourceManager.GetString("P0A79", resourceCulture);
            }
        }
        
        internal static string P0A7A {
            get {
                return ResourceManager.GetString("P0A7A", resourceCulture);
            }
        }
        
        internal static string P0A7B {
            get {
                return ResourceManager.GetString("P0A7B", resourceCulture);
            }
        }
        
        internal static string P0A7C {
            get {
                return ResourceManager.GetString("P0A7C", resourceCulture);
            }
        }
        
        internal static string P0A7D {
            get {
                return ResourceManager.GetString("P0A7D", resourceCulture);
            }
        }
        
        internal static string P0A7E {
            get {
                return ResourceManager.GetString("P0A7E", resourceCulture);
            }
        }
        
        internal static string P0A7F {
            get {
                return ResourceManager.GetString("P0A7F", resourceCulture);
            }
        }
        
        internal static string P0A80 {
            get {
                return ResourceManager.GetString("P0A80", resourceCulture);
            }
        }
        
        internal static string P0A81 {
            get {
                return ResourceManager.GetString("P0A81", resourceCulture);
            }
        }
        
        internal static string P0A82 {
            get {
                return ResourceManager.GetString("P0A82", resourceCulture);
            }
        }

        internal static string P0A83 {
            get {
                return ResourceManager.GetString("P0A83", resourceCulture);
            }
        }
        
        internal static string P0A84 {
            get {
                return ResourceManager.GetString("P0A84", resourceCulture);
            }
        }

        internal static string P0A85 {
            get {
                return ResourceManager.GetString("P0A85", resourceCulture);
            }
        }
        
        internal static string P0A86 {
            get {
                return ResourceManager.GetString("P0A86", resourceCulture);
            }
        }
        
        internal static string P0A87 {
            get {
                return ResourceManager.GetString("P0A87", resourceCulture);
            }
        }
        
        internal static string P0A88 {
            get {
                return ResourceManager.GetString("P0A88", resourceCulture);
            }
        }

        internal static string P0A89 {
            get {
                return ResourceManager.GetString("P0A89", resourceCulture);
            }
        }
        
        internal static string P0A8A {
            get {
                return ResourceManager.GetString("P0A8A", resourceCulture);
            }
        }
        
        internal static string P0A8B {
            get {
                return ResourceManager.GetString("P0A8B", resourceCulture);
            }
        }
        
        internal static string P0A8C {
            get {
                return ResourceManager.GetString("P0A8C", resourceCulture);
            }
        }
        
        internal static string P0A8D {
            get {
                return ResourceManager.GetString("P0A8D", resourceCulture);
            }
        }

        internal static string P0A8E {
            get {
                return ResourceManager.GetString("P0A8E", resourceCulture);
            }
        }
        
        internal static string P0A8F {
            get {
                return ResourceManager.GetString("P0A8F", resourceCulture);
            }
        }

        internal static string P0A90 {
            get {
                return ResourceManager.GetString("P0A90", resourceCulture);
            }
        }

        internal static string P0A91 {
            get {
                return ResourceManager.GetString("P0A91", resourceCulture);
            }
        }

        internal static string P0A92 {
            get {
                return ResourceManager.GetString("P0A92", resourceCulture);
            }
        }
        
        internal static string P0A93 {
            get {
                return ResourceManager.GetString("P0A93", resourceCulture);
            }
        }
        
        internal static string P0A94 {
            get {
                return ResourceManager.GetString("P0A94", resourceCulture);
            }
        }

        internal static string P0A95 {
            get {
                return ResourceManager.GetString("P0A95", resourceCulture);
            }
        }
        
        internal static string P0A96 {
            get {
                return ResourceManager.GetString("P0A96", resourceCulture);
            }
        }
        
        internal static string P0A97 {
            get {
                return ResourceManager.GetString("P0A97", resourceCulture);
            }
        }
        
        internal static string P0A98 {
            get {
                return ResourceManager.GetString("P0A98", resourceCulture);
            }
        }
        
        internal static string P0A99 {
            get {
                return ResourceManager.GetString("P0A99", resourceCulture);
            }
        }

        internal static string P0A9A {
            get {
                return ResourceManager.GetString("P0A9A", resourceCulture);
            }
        }
        
        internal static string P0A9B {
            get {
                return ResourceManager.GetString("P0A9B", resourceCulture);
            }
        }

        internal static string P0A9C {
            get {
                return ResourceManager.GetString("P0A9C", resourceCulture);
            }
        }
        
        internal static string P0A9D {
            get {
                return ResourceManager.GetString("P0A9D", resourceCulture);
            }
        }
        
        internal static string P0A9E {
            get {
                return ResourceManager.GetString("P0A9E", resourceCulture);
            }
        }
        
        internal static string P0A9F {
            get {
                return ResourceManager.GetString("P0A9F", resourceCulture);
            }
        }
        
        internal static string P0AA0 {
            get {
                return ResourceManager.GetString("P0AA0", resourceCulture);
            }
        }
        
        internal static string P0AA1 {
            get {
                return ResourceManager.GetString("P0AA1", resourceCulture);
            }
        }

        internal static string P0AA2 {
            get {
                return ResourceManager.GetString("P0AA2", resourceCulture);
            }
        }
        
        internal static string P0AA3 {
            get {
                return ResourceManager.GetString("P0AA3", resourceCulture);
            }
        }

        internal static string P0AA4 {
            get {
                return ResourceManager.GetString("P0AA4", resourceCulture);
            }
        }
    }
}
