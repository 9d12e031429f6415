namespace PelteTix.I18N.Resources {
    internal partial class DTCCodes {
        
        internal static string P0720 {
            get {
                return ResourceManager.GetString("P0720", resourceCulture);
            }
        }
        
        internal static string P0721 {
            get {
                return ResourceManager.GetString("P0721", resourceCulture);
            }
        }
        
        internal static string P0722 {
            get {
                return ResourceManager.GetString("P0722", resourceCulture);
            }
        }
        
        internal static string P0723 {
            get {
                return ResourceManager.GetString("P0723", resourceCulture);
            }
        }
        
        internal static string P0724 {
            get {
                return ResourceManager.GetString("P0724", resourceCulture);
            }
        }
        
        internal static string P0725 {
            get {
                return ResourceManager.GetString("P0725", resourceCulture);
            }
        }
        
        internal static string P0726 {
            get {
                return ResourceManager.GetString("P0726", resourceCulture);
            }
        }
        
        internal static string P0727 {
            get {
                return ResourceManager.GetString("P0727", resourceCulture);
            }
        }
        
        internal static string P0728 {
            get {
                return ResourceManager.GetString("P0728", resourceCulture);
            }
        }
        
        internal static string P0729 {
            get {
                return ResourceManager.GetString("P0729", resourceCulture);
            }
        }
        
        internal static string P072A {
            get {
                return ResourceManager.GetString("P072A", resourceCulture);
            }
        }
        
        internal static string P072B {
            get {
                return ResourceManager.GetString("P072B", resourceCulture);
            }
        }
        
        internal static string P072C {
            get {
                return ResourceManager.GetString("P072C", resourceCulture);
            }
        }
        
        internal static string P072D {
            get {
                return ResourceManager.GetString("P072D", resourceCulture);
            }
        }
        
        internal static string P072E {
            get {
                return ResourceManager.GetString("P072E", resourceCulture);
            }
        }
        
        internal static string P072F {
            get {
                return ResourceManager.GetString("P072F", resourceCulture);
            }
        }
        
        internal static string P0730 {
            get {
                return ResourceManager.GetString("P0730", resourceCulture);
            }
        }
        
        internal static string P0731 {
            get {
                return ResourceManager.GetString("P0731", resourceCulture);
            }
        }
        
        internal static string P0732 {
            get {
                return ResourceManager.GetString("P0732", resourceCulture);
            }
        }
        
        internal static string P0733 {
            get {
                return ResourceManager.GetString("P0733", resourceCulture);
            }
        }
        
        internal static string P0734 {
            get {
                return ResourceManager.GetString("P0734", resourceCulture);
            }
        }
        
        internal static string P0735 {
            get {
                return ResourceManager.GetString("P0735", resourceCulture);
            }
        }
        
        internal static string P0736 {
            get {
                return ResourceManager.GetString("P0736", resourceCulture);
            }
        }
        
        internal static string P0737 {
            get {
                return ResourceManager.GetString("P0737", resourceCulture);
            }
        }
        
        internal static string P0738 {
            get {
                return ResourceManager.GetString("P0738", resourceCulture);
            }
        }
        
        internal static string P0739 {
            get {
                return ResourceManager.GetString("P0739", resourceCulture);
            }
        }
        
        internal static string P073A {
            get {
                return ResourceManager.GetString("P073A", resourceCulture);
            }
        }
        
        internal static string P073B {
            get {
                return ResourceManager.GetString("P073B", resourceCulture);
            }
        }
        
        internal static string P073C {
            get {
                return ResourceManager.GetString("P073C", resourceCulture);
            }
        }
        
        internal static string P073D {
            get {
                return ResourceManager.GetString("P073D", resourceCulture);
            }
        }
        
        internal static string P073E {
            get {
                return ResourceManager.GetString("P073E", resourceCulture);
            }
        }
        
        internal static string P073F {
            get {
                return ResourceManager.GetString("P073F", resourceCulture);
            }
        }
        
        internal static string P0740 {
            get {
                return ResourceManager.GetString("P0740", resourceCulture);
            }
        }
        
        internal static string P0741 {
            get {
                return ResourceManager.GetString("P0741", resourceCulture);
            }
        }
        
        internal static string P0742 {
            get {
                return ResourceManager.GetString("P0742", resourceCulture);
            }
        }
        
        internal static string P0743 {
            get {
                return ResourceManager.GetString("P0743", resourceCulture);
            }
        }
        
        internal static string P0744 {
            get {
                return ResourceManager.GetString("P0744", resourceCulture);
            }
        }
        
        internal static string P0745 {
            get {
                return ResourceManager.GetString("P0745", resourceCulture);
            }
        }
        
        internal static string P0746 {
            get {
                return ResourceManager.GetString("P0746", resourceCulture);
            }
        }
        
        internal static string P0747 {
            get {
                return ResourceManager.GetString("P0747", resourceCulture);
            }
        }
        
        internal static string P0748 {
            get {
                return ResourceManager.GetString("P0748", resourceCulture);
            }
        }
        
        internal static string P0749 {
            get {
                return ResourceManager.GetString("P0749", resourceCulture);
            }
        }
        
        internal static string P074A {
            get {
                return ResourceManager.GetString("P074A", resourceCulture);
            }
        }
        
        internal static string P074B {
            get {
                return ResourceManager.GetString("P074B", resourceCulture);
            }
        }
        
        internal static string P074C {
            get {
                return ResourceManager.GetString("P074C", resourceCulture);
            }
        }
        
        internal static string P074D {
            get {
                return ResourceManager.GetString("P074D", resourceCulture);
            }
        }
        
        internal static string P074E {
            get {
                return ResourceManager.GetString("P074E", resourceCulture);
            }
        }
        
        internal static string P074F {
            get {
                return ResourceManager.GetString("P074F", resourceCulture);
            }
        }
        
        internal static string P0750 {
            get {
                return ResourceManager.GetString("P0750", resourceCulture);
            }
        }
        
        internal static string P0751 {
            get {
                return ResourceManager.GetString("P0751", resourceCulture);
            }
        }
        
        internal static string P0752 {
            get {
                return ResourceManager.GetString("P0752", resourceCulture);
            }
        }
        
        internal static string P0753 {
            get {
                return ResourceManager.GetString("P0753", resourceCulture);
            }
        }
        
        internal static string P0754 {
            get {
                return ResourceManager.GetString("P0754", resourceCulture);
            }
        }
        
        internal static string P0755 {
            get {
                return ResourceManager.GetString("P0755", resourceCulture);
            }
        }
        
        internal static string P0756 {
            get {
                return ResourceManager.GetString("P0756", resourceCulture);
            }
        }
        
        internal static string P0757 {
            get {
                return ResourceManager.GetString("P0757", resourceCulture);
            }
        }
        
        internal static string P0758 {
            get {
                return ResourceManager.GetString("P0758", resourceCulture);
            }
        }
        
        internal static string P0759 {
            get {
                return ResourceManager.GetString("P0759", resourceCulture);
            }
        }
        
        internal static string P075A {
            get {
                return ResourceManager.GetString("P075A", resourceCulture);
            }
        }
        
        internal static string P075B {
            get {
                return ResourceManager.GetString("P075B", resourceCulture);
            }
        }
        
        internal static string P075C {
            get {
                return ResourceManager.GetString("P075C", resourceCulture);
            }
        }
        
        internal static string P075D {
            get {
                return ResourceManager.GetString("P075D", resourceCulture);
            }
        }
        
        internal static string P075E {
            get {
                return ResourceManager.GetString("P075E", resourceCulture);
            }
        }
        
        internal static string P075F {
            get {
                return ResourceManager.GetString("P075F", resourceCulture);
            }
        }
        
        internal static string P0760 {
            get {
                return ResourceManager.GetString("P0760", resourceCulture);
            }
        }
        
        internal static string P0761 {
            get {
                return ResourceManager.GetString("P0761", resourceCulture);
            }
        }
        
        internal static string P0762 {
            get {
                return ResourceManager.GetString("P0762", resourceCulture);
            }
        }
        
        internal static string P0763 {
            get {
                return ResourceManager.GetString("P0763", resourceCulture);
            }
        }
        
        internal static string P0764 {
            get {
                return ResourceManager.GetString("P0764", resourceCulture);
            }
        }
        
        internal static string P0765 {
            get {
                return ResourceManager.GetString("P0765", resourceCulture);
            }
        }
        
        internal static string P0766 {
            get {
                return ResourceManager.GetString("P0766", resourceCulture);
            }
        }
        
        internal static string P0767 {
            get {
                return ResourceManager.GetString("P0767", resourceCulture);
            }
        }
        
        internal static string P0768 {
            get {
                return ResourceManager.GetString("P0768", resourceCulture);
            }
        }
        
        internal static string P0769 {
            get {
                return ResourceManager.GetString("P0769", resourceCulture);
            }
        }
        
        internal static string P076A {
            get {
                return ResourceManager.GetString("P076A", resourceCulture);
            }
        }
        
        internal static string P076B {
            get {
                return ResourceManager.GetString("P076B", resourceCulture);
            }
        }
        
        internal static string P076C {
            get {
                return ResourceManager.GetString("P076C", resourceCulture);
            }
        }
        
        internal static string P076D {
            get {
                return ResourceManager.GetString("P076D", resourceCulture);
            }
        }
        
        internal static string P076E {
            get {
                return ResourceManager.GetString("P076E", resourceCulture);
            }
        }
        
        internal static string P076F {
            get {
                return ResourceManager.GetString("P076F", resourceCulture);
            }
        }
        
        internal static string P0770 {
            get {
                return ResourceManager.GetString("P0770", resourceCulture);
            }
        }
        
        internal static string P0771 {
            get {
                return ResourceManager.GetString("P0771", resourceCulture);
            }
        }
        
        internal static string P0772 {
            get {
                return ResourceManager.GetString("P0772", resourceCulture);
            }
        }
        
        internal static string P0773 {
            get {
                return ResourceManager.GetString("P0773", resourceCulture);
            }
        }
        
        internal static string P0774 {
            get {
                return ResourceManager.GetString("P0774", resourceCulture);
            }
        }
        
        internal static string P0775 {
            get {
                return ResourceManager.GetString("P0775", resourceCulture);
            }
        }
        
        internal static string P0776 {
            get {
                return ResourceManager.GetString("P0776", resourceCulture);
            }
        }
        
        internal static string P0777 {
            get {
                return ResourceManager.GetString("P0777", resourceCulture);
            }
        }
        
        internal static string P0778 {
            get {
                return ResourceManager.GetString("P0778", resourceCulture);
            }
        }
        
        internal static string P0779 {
            get {
                return ResourceManager.GetString("P0779", resourceCulture);
            }
        }
        
        internal static string P077A {
            get {
                return ResourceManager.GetString("P077A", resourceCulture);
            }
        }
        
        internal static string P077B {
            get {
                return ResourceManager.GetString("P077B", resourceCulture);
            }
        }
        
        internal static string P0780 {
            get {
                return ResourceManager.GetString("P0780", resourceCulture);
            }
        }
        
        internal static string P0781 {
            get {
                return ResourceManager.GetString("P0781", resourceCulture);
            }
        }
        
        internal static string P0782 {
            get {
                return ResourceManager.GetString("P0782", resourceCulture);
            }
        }
        
        internal static string P0783 {
            get {
                return ResourceManager.GetString("P0783", resourceCulture);
            }
        }
        
        internal static string P0784 {
            get {
                return ResourceManager.GetString("P0784", resourceCulture);
            }
        }
        
        internal static string P0785 {
            get {
                return ResourceManager.GetString("P0785", resourceCulture);
            }
        }
        
        internal static string P0786 {
            get {
                return ResourceManager.GetString("P0786", resourceCulture);
            }
        }
        
        internal static string P0787 {
            get {
                return ResourceManager.GetString("P0787", resourceCulture);
            }
        }
        
        internal static string P0788 {
            get {
                return ResourceManager.GetString("P0788", resourceCulture);
            }
        }
        
        internal static string P0789 {
            get {
                return ResourceManager.GetString("P0789", resourceCulture);
            }
        }
        
        internal static string P078A {
            get {
                return ResourceManager.GetString("P078A", resourceCulture);
            }
        }
        
        internal static string P078B {
            get {
                return ResourceManager.GetString("P078B", resourceCulture);
            }
        }
        
        internal static string P078C {
            get {
                return ResourceManager.GetString("P078C", resourceCulture);
            }
        }
        
        internal static string P078D {
            get {
                return ResourceManager.GetString("P078D", resourceCulture);
            }
        }
        
        internal static string P078E {
            get {
                return ResourceManager.GetString("P078E", resourceCulture);
            }
        }
        
        internal static string P0790 {
            get {
                return ResourceManager.GetString("P0790", resourceCulture);
            }
        }
        
        internal static string P0791 {
            get {
                return ResourceManager.GetString("P0791", resourceCulture);
            }
        }
        
        internal static string P0792 {
            get {
                return ResourceManager.GetString("P0792", resourceCulture);
            }
        }
        
        internal static string P0793 {
            get {
                return ResourceManager.GetString("P0793", resourceCulture);
            }
        }
        
        internal static string P0794 {
            get {
                return ResourceManager.GetString("P0794", resourceCulture);
            }
        }
        
        internal static string P0795 {
            get {
                return ResourceManager.GetString("P0795", resourceCulture);
            }
        }
        
        internal static string P0796 {
            get {
                return ResourceManager.GetString("P0796", resourceCulture);
            }
        }
        
        internal static string P0797 {
            get {
                return ResourceManager.GetString("P0797", resourceCulture);
            }
        }
        
        internal static string P0798 {
            get {
                return ResourceManager.GetString("P0798", resourceCulture);
            }
        }
        
        internal static string P0799 {
            get {
                return ResourceManager.GetString("P0799", resourceCulture);
            }
        }
        
        internal static string P079A {
            get {
                return ResourceManager.GetString("P079A", resourceCulture);
            }
        }
        
        internal static string P079B {
            get {
                return ResourceManager.GetString("P079B", resourceCulture);
            }
        }
        
        internal static string P079C {
            get {
                return ResourceManager.GetString("P079C", resourceCulture);
            }
        }
        
        internal static string P079D {
            get {
                return ResourceManager.GetString("P079D", resourceCulture);
            }
        }
        
        internal static string P079E {
            get {
                return ResourceManager.GetString("P079E", resourceCulture);
            }
        }
        
        internal static string P079F {
            get {
                return ResourceManager.GetString("P079F", resourceCulture);
            }
        }
        
        internal static string P07A0 {
            get {
                return ResourceManager.GetString("P07A0", resourceCulture);
            }
        }
        
        internal static string P07A1 {
            get {
                return ResourceManager.GetString("P07A1", resourceCulture);
            }
        }
        
        internal static string P07A2 {
            get {
                return ResourceManager.GetString("P07A2", resourceCulture);
            }
        }
        
        internal static string P07A3 {
            get {
                return ResourceManager.GetString("P07A3", resourceCulture);
            }
        }
        
        internal static string P07A4 {
            get {
                return ResourceManager.GetString("P07A4", resourceCulture);
            }
        }
        
        internal static string P07A5 {
            get {
                return ResourceManager.GetString("P07A5", resourceCulture);
            }
        }
        
        internal static string P07A6 {
            get {
                return ResourceManager.GetString("P07A6", resourceCulture);
            }
        }
        
        internal static string P07A7 {
            get {
                return ResourceManager.GetString("P07A7", resourceCulture);
            }
        }
        
        internal static string P07A8 {
            get {
                return ResourceManager.GetString("P07A8", resourceCulture);
            }
        }
        
        internal static string P07A9 {
            get {
                return ResourceManager.GetString("P07A9", resourceCulture);
            }
        }
        
        internal static string P07AA {
            get {
                return ResourceManager.GetString("P07AA", resourceCulture);
            }
        }
        
        internal static string P07AB {
            get {
                return ResourceManager.GetString("P07AB", resourceCulture);
            }
        }
        
        internal static string P07AC {
            get {
                return ResourceManager.GetString("P07AC", resourceCulture);
            }
        }
        
        internal static string P07AD {
            get {
                return ResourceManager.GetString("P07AD", resourceCulture);
            }
        }
        
        internal static string P07AE {
            get {
                return ResourceManager.GetString("P07AE", resourceCulture);
            }
        }
        
        internal static string P07AF {
            get {
                return ResourceManager.GetString("P07AF", resourceCulture);
            }
        }
        
        internal static string P07B0 {
            get {
                return ResourceManager.GetString("P07B0", resourceCulture);
            }
        }
        
        internal static string P07B1 {
            get {
                return ResourceManager.GetString("P07B1", resourceCulture);
            }
        }
        
        internal static string P07B2 {
            get {
                return ResourceManager.GetString("P07B2", resourceCulture);
            }
        }
        
        internal static string P07B3 {
            get {
                return ResourceManager.GetString("P07B3", resourceCulture);
            }
        }
        
        internal static string P07B4 {
            get {
                return ResourceManager.GetString("P07B4", resourceCulture);
            }
        }
        
        internal static string P07B5 {
            get {
                return ResourceManager.GetString("P07B5", resourceCulture);
            }
        }
        
        internal static string P07B6 {
            get {
                return ResourceManager.GetString("P07B6", resourceCulture);
            }
        }
        
        internal static string P07B7 {
            get {
                return ResourceManager.GetString("P07B7", resourceCulture);
            }
        }
        
        internal static string P07B8 {
            get {
                return ResourceManager.GetString("P07B8", resourceCulture);
            }
        }
        
        internal static string P07B9 {
            get {
                return ResourceManager.GetString("P07B9", resourceCulture);
            }
        }
        
        internal static string P07BA {
            get {
                return ResourceManager.GetString("P07BA", resourceCulture);
            }
        }
        
        internal static string P07BB {
            get {
                return ResourceManager.GetString("P07BB", resourceCulture);
            }
        }
        
        internal static string P07BC {
            get {
                return ResourceManager.GetString("P07BC", resourceCulture);
            }
        }
        
        internal static string P07BD {
            get {
                return ResourceManager.GetString("P07BD", resourceCulture);
            }
        }
        
        internal static string P07BE {
            get {
                return ResourceManager.GetString("P07BE", resourceCulture);
            }
        }
        
        internal static string P0800 {
            get {
                return ResourceManager.GetString("P0800", resourceCulture);
            }
        }
        
        internal static string P0801 {
            get {
                return ResourceManager.GetString("P0801", resourceCulture);
            }
        }
        
        internal static string P0802 {
            get {
                return ResourceManager.GetString("P0802", resourceCulture);
            }
        }
        
        internal static string P0803 {
            get {
                return ResourceManager.GetString("P0803", resourceCulture);
            }
        }
        
        internal static string P0804 {
            get {
                return ResourceManager.GetString("P0804", resourceCulture);
            }
        }
        
        internal static string P0805 {
            get {
                return ResourceManager.GetString("P0805", resourceCulture);
            }
        }
        
        internal static string P0806 {
            get {
                return ResourceManager.GetString("P0806", resourceCulture);
            }
        }
        
        internal static string P0807 {
            get {
                return ResourceManager.GetString("P0807", resourceCulture);
            }
        }
        
        internal static string P0808 {
            get {
                return ResourceManager.GetString("P0808", resourceCulture);
            }
        }
        
        internal static string P0809 {
            get {
                return ResourceManager.GetString("P0809", resourceCulture);
            }
        }
        
        internal static string P080A {
            get {
                return ResourceManager.GetString("P080A", resourceCulture);
            }
        }
        
        internal static string P080B {
            get {
                return ResourceManager.GetString("P080B", resourceCulture);
            }
        }
        
        internal static string P080C {
            get {
                return ResourceManager.GetString("P080C", resourceCulture);
            }
        }
        
        internal static string P080D {
            get {
                return ResourceManager.GetString("P080D", resourceCulture);
            }
        }
        
        internal static string P0810 {
            get {
                return ResourceManager.GetString("P0810", resourceCulture);
            }
        }
        
        internal static string P0811 {
            get {
                return ResourceManager.GetString("P0811", resourceCulture);
            }
        }
        
        internal static string P0812 {
            get {
                return ResourceManager.GetString("P0812", resourceCulture);
            }
        }
        
        internal static string P0813 {
            get {
                return ResourceManager.GetString("P0813", resourceCulture);
            }
        }
        
        internal static string P0814 {
            get {
                return ResourceManager.GetString("P0814", resourceCulture);
            }
        }
        
        internal static string P0815 {
            get {
                return ResourceManager.GetString("P0815", resourceCulture);
            }
        }
        
        internal static string P0816 {
            get {
                return ResourceManager.GetString("P0816", resourceCulture);
            }
        }
        
        internal static string P0817 {
            get {
                return ResourceManager.GetString("P0817", resourceCulture);
            }
        }
        
        internal static string P0818 {
            get {
                return ResourceManager.GetString("P0818", resourceCulture);
            }
        }
        
        internal static string P0819 {
            get {
                return ResourceManager.GetString("P0819", resourceCulture);
            }
        }
        
        internal static string P081A {
            get {
                return ResourceManager.GetString("P081A", resourceCulture);
            }
        }
        
        internal static string P081B {
            get {
                return ResourceManager.GetString("P081B", resourceCulture);
            }
        }
        
        internal static string P081C {
            get {
                return ResourceManager.GetString("P081C", resourceCulture);
            }
        }
        
        internal static string P081D {
            get {
                return ResourceManager.GetString("P081D", resourceCulture);
            }
        }
        
        internal static string P081E {
            get {
                return ResourceManager.GetString("P081E", resourceCulture);
            }
        }
        
        internal static string P0820 {
            get {
                return ResourceManager.GetString("P0820", resourceCulture);
            }
        }
        
        internal static string P0821 {
            get {
                return ResourceManager.GetString("P0821", resourceCulture);
            }
        }
        
        internal static string P0822 {
            get {
                return ResourceManager.GetString("P0822", resourceCulture);
            }
        }
        
        internal static string P0823 {
            get {
                return ResourceManager.GetString("P0823", resourceCulture);
            }
        }
        
        internal static string P0824 {
            get {
                return ResourceManager.GetString("P0824", resourceCulture);
            }
        }
        
        internal static string P0825 {
            get {
                return ResourceManager.GetString("P0825", resourceCulture);
            }
        }
        
        internal static string P0826 {
            get {
                return ResourceManager.GetString("P0826", resourceCulture);
            }
        }
        
        internal static string P0827 {
            get {
                return ResourceManager.GetString("P0827", resourceCulture);
            }
        }
        
        internal static string P0828 {
            get {
                return ResourceManager.GetString("P0828", resourceCulture);
            }
        }
        
        internal static string P0829 {
            get {
                return ResourceManager.GetString("P0829", resourceCulture);
            }
        }
        
        internal static string P082A {
            get {
                return ResourceManager.GetString("P082A", resourceCulture);
            }
        }
        
        internal static string P082B {
            get {
                return ResourceManager.GetString("P082B", resourceCulture);
            }
        }
        
        internal static string P082C {
            get {
                return ResourceManager.GetString("P082C", resourceCulture);
            }
        }
        
        internal static string P082D {
            get {
                return ResourceManager.GetString("P082D", resourceCulture);
            }
        }
        
        internal static string P082E {
            get {
                return ResourceManager.GetString("P082E", resourceCulture);
            }
        }
        
        internal static string P082F {
            get {
                return ResourceManager.GetString("P082F", resourceCulture);
            }
        }
        
        internal static string P0830 {
            get {
                return ResourceManager.GetString("P0830", resourceCulture);
            }
        }
        
        internal static string P0831 {
            get {
                return ResourceManager.GetString("P0831", resourceCulture);
            }
        }
        
        internal static string P0832 {
            get {
                return ResourceManager.GetString("P0832", resourceCulture);
            }
        }
        
        internal static string P0833 {
            get {
                return ResourceManager.GetString("P0833", resourceCulture);
            }
        }
        
        internal static string P0834 {
            get {
                return ResourceManager.GetString("P0834", resourceCulture);
            }
        }
        
        internal static string P0835 {
            get {
                return ResourceManager.GetString("P0835", resourceCulture);
            }
        }
        
        internal static string P0836 {
            get {
                return ResourceManager.GetString("P0836", resourceCulture);
            }
        }
        
        internal static string P0837 {
            get {
                return ResourceManager.GetString("P0837", resourceCulture);
            }
        }
        
        internal static string P0838 {
            get {
                return ResourceManager.GetString("P0838", resourceCulture);
            }
        }
        
        internal static string P0839 {
            get {
                return ResourceManager.GetString("P0839", resourceCulture);
            }
        }
        
        internal static string P083A {
            get {
                return ResourceManager.GetString("P083A", resourceCulture);
            }
        }
        
        internal static string P083B {
            get {
                return ResourceManager.GetString("P083B", resourceCulture);
            }
        }
        
        internal static string P083C {
            get {
                return ResourceManager.GetString("P083C", resourceCulture);
            }
        }
        
        internal static string P083D {
            get {
                return ResourceManager.GetString("P083D", resourceCulture);
            }
        }
        
        internal static string P083E {
            get {
                return ResourceManager.GetString("P083E", resourceCulture);
            }
        }
        
        internal static string P083F {
            get {
                return ResourceManager.GetString("P083F", resourceCulture);
            }
        }
        
        internal static string P0840 {
            get {
                return ResourceManager.GetString("P0840", resourceCulture);
            }
        }
        
        internal static string P0841 {
            get {
                return ResourceManager.GetString("P0841", resourceCulture);
            }
        }
        
        internal static string P0842 {
            get {
                return ResourceManager.GetString("P0842", resourceCulture);
            }
        }
        
        internal static string P0843 {
            get {
                return ResourceManager.GetString("P0843", resourceCulture);
            }
        }
        
        internal static string P0844 {
            get {
                return ResourceManager.GetString("P0844", resourceCulture);
            }
        }
        
        internal static string P0845 {
            get {
                return ResourceManager.GetString("P0845", resourceCulture);
            }
        }
        
        internal static string P0846 {
            get {
                return ResourceManager.GetString("P0846", resourceCulture);
            }
        }
        
        internal static string P0847 {
            get {
                return ResourceManager.GetString("P0847", resourceCulture);
            }
        }
        
        internal static string P0848 {
            get {
                return ResourceManager.GetString("P0848", resourceCulture);
            }
        }
        
        internal static string P0849 {
            get {
                return ResourceManager.GetString("P0849", resourceCulture);
            }
        }
        
        internal static string P084A {
            get {
                return ResourceManager.GetString("P084A", resourceCulture);
            }
        }
        
        internal static string P084B {
            get {
                return ResourceManager.GetString("P084B", resourceCulture);
            }
        }
        
        internal static string P084C {
            get {
                return ResourceManager.GetString("P084C", resourceCulture);
            }
        }
        
        internal static string P084D {
            get {
                return ResourceManager.GetString("P084D", resourceCulture);
            }
        }
        
        internal static string P084E {
            get {
                return ResourceManager.GetString("P084E", resourceCulture);
            }
        }
        
        internal static string P084F {
            get {
                return ResourceManager.GetString("P084F", resourceCulture);
            }
        }
        
        internal static string P0850 {
            get {
                return ResourceManager.GetString("P0850", resourceCulture);
            }
        }
        
        internal static string P0851 {
            get {
                return ResourceManager.GetString("P0851", resourceCulture);
            }
        }
        
        internal static string P0852 {
            get {
                return ResourceManager.GetString("P0852", resourceCulture);
            }
        }
        
        internal static string P0853 {
            get {
                return ResourceManager.GetString("P0853", resourceCulture);
            }
        }
        
        internal static string P0854 {
            get {
                return ResourceManager.GetString("P0854", resourceCulture);
            }
        }
        
        internal static string P0855 {
            get {
                return ResourceManager.GetString("P0855", resourceCulture);
            }
        }
        
        internal static string P0856 {
            get {
                return ResourceManager.GetString("P0856", resourceCulture);
            }
        }
        
        internal static string P0857 {
            get {
                return ResourceManager.GetString("P0857", resourceCulture);
            }
        }
        
        internal static string P0858 {
            get {
                return ResourceManager.GetString("P0858", resourceCulture);
            }
        }
        
        internal static string P0859 {
            get {
                return ResourceManager.GetString("P0859", resourceCulture);
            }
        }
        
        internal static string P085A {
            get {
                return ResourceManager.GetString("P085A", resourceCulture);
            }
        }
        
        internal static string P085B {
            get {
                return ResourceManager.GetString("P085B", resourceCulture);
            }
        }
        
        internal static string P085C {
            get {
                return ResourceManager.GetString("P085C", resourceCulture);
            }
        }
        
        internal static string P085D {
            get {
                return ResourceManager.GetString("P085D", resourceCulture);
            }
        }
        
        internal static string P085E {
            get {
                return ResourceManager.GetString("P085E", resourceCulture);
            }
        }
        
        internal static string P0860 {
            get {
                return ResourceManager.GetString("P0860", resourceCulture);
            }
        }
        
        internal static string P0861 {
            get {
                return ResourceManager.GetString("P0861", resourceCulture);
            }
        }
        
        internal static string P0862 {
            get {
                return ResourceManager.GetString("P0862", resourceCulture);
            }
        }
        
        internal static string P0863 {
            get {
                return ResourceManager.GetString("P0863", resourceCulture);
            }
        }
        
        internal static string P0864 {
            get {
                return ResourceManager.GetString("P0864", resourceCulture);
            }
        }
        
        internal static string P0865 {
            get {
                return ResourceManager.GetString("P0865", resourceCulture);
            }
        }
        
        internal static string P0866 {
            get {
                return ResourceManager.GetString("P0866", resourceCulture);
            }
        }
        
        internal static string P0867 {
            get {
                return ResourceManager.GetString("P0867", resourceCulture);
            }
        }
        
        internal static string P0868 {
            get {
                return ResourceManager.GetString("P0868", resourceCulture);
            }
        }
        
        internal static string P0869 {
            get {
                return ResourceManager.GetString("P0869", resourceCulture);
            }
        }
        
        internal static string P0870 {
            get {
                return ResourceManager.GetString("P0870", resourceCulture);
            }
        }
        
        internal static string P0871 {
            get {
                return ResourceManager.GetString("P0871", resourceCulture);
            }
        }
        
        internal static string P0872 {
            get {
                return ResourceManager.GetString("P0872", resourceCulture);
            }
        }
        
        internal static string P0873 {
            get {
                return ResourceManager.GetString("P0873", resourceCulture);
            }
        }
        
        internal static string P0874 {
            get {
                return ResourceManager.GetString("P0874", resourceCulture);
            }
        }
        
        internal static string P0875 {
            get {
                return ResourceManager.GetString("P0875", resourceCulture);
            }
        }
        
        internal static string P0876 {
            get {
                return ResourceManager.GetString("P0876", resourceCulture);
            }
        }
        
        internal static string P0877 {
            get {
                return ResourceManager.GetString("P0877", resourceCulture);
            }
        }
        
        internal static string P0878 {
            get {
                return ResourceManager.GetString("P0878", resourceCulture);
            }
        }
        
        internal static string P0879 {
            get {
                return ResourceManager.GetString("P0879", resourceCulture);
            }
        }
        
        internal static string P0880 {
            get {
                return ResourceManager.GetString("P0880", resourceCulture);
            }
        }
        
        internal static string P0881 {
            get {
                return ResourceManager.GetString("P0881", resourceCulture);
            }
        }
        
        internal static string P0882 {
            get {
                return ResourceManager.GetString("P0882", resourceCulture);
            }
        }
        
        internal static string P0883 {
            get {
                return ResourceManager.GetString("P0883", resourceCulture);
            }
        }
        
        internal static string P0884 {
            get {
                return ResourceManager.GetString("P0884", resourceCulture);
            }
        }
        
        internal static string P0885 {
            get {
                return ResourceManager.GetString("P0885", resourceCulture);
            }
        }
        
        internal static string P0886 {
            get {
                return ResourceManager.GetString("P0886", resourceCulture);
            }
        }
        
        internal static string P0887 {
            get {
                return ResourceManager.GetString("P0887", resourceCulture);
            }
        }
        
        internal static string P0888 {
            get {
                return ResourceManager.GetString("P0888", resourceCulture);
            }
        }
        
        internal static string P0889 {
            get {
                return ResourceManager.GetString("P0889", resourceCulture);
            }
        }
        
        internal static string P088A {
            get {
                return ResourceManager.GetString("P088A", resourceCulture);
            }
        }
        
        internal static string P088B {
            get {
                return ResourceManager.GetString("P088B", resourceCulture);
            }
        }
        
        internal static string P0890 {
            get {
                return ResourceManager.GetString("P0890", resourceCulture);
            }
        }
        
        internal static string P0891 {
            get {
                return ResourceManager.GetString("P0891", resourceCulture);
            }
        }
        
        internal static string P0892 {
            get {
                return ResourceManager.GetString("P0892", resourceCulture);
            }
        }
        
        internal static string P0893 {
            get {
                return ResourceManager.GetString("P0893", resourceCulture);
            }
        }
        
        internal static string P0894 {
            get {
                return ResourceManager.GetString("P0894", resourceCulture);
            }
        }
        
        internal static string P0895 {
            get {
                return ResourceManager.GetString("P0895", resourceCulture);
            }
        }
        
        internal static string P0896 {
            get {
                return ResourceManager.GetString("P0896", resourceCulture);
            }
        }
        
        internal static string P0897 {
            get {
                return ResourceManager.GetString("P0897", resourceCulture);
            }
        }
    }
}
