namespace PelteTix.I18N.Resources {
    internal partial class DTCCodes {
        
        internal static string P0559 {
            get {
                return ResourceManager.GetString("P0559", resourceCulture);
            }
        }
        
        internal static string P0560 {
            get {
                return ResourceManager.GetString("P0560", resourceCulture);
            }
        }
        
        internal static string P0561 {
            get {
                return ResourceManager.GetString("P0561", resourceCulture);
            }
        }
        
        internal static string P0562 {
            get {
                return ResourceManager.GetString("P0562", resourceCulture);
            }
        }
        
        internal static string P0563 {
            get {
                return ResourceManager.GetString("P0563", resourceCulture);
            }
        }
        
        internal static string P0564 {
            get {
                return ResourceManager.GetString("P0564", resourceCulture);
            }
        }
        
        internal static string P0565 {
            get {
                return ResourceManager.GetString("P0565", resourceCulture);
            }
        }
        
        internal static string P0566 {
            get {
                return ResourceManager.GetString("P0566", resourceCulture);
            }
        }
        
        internal static string P0567 {
            get {
                return ResourceManager.GetString("P0567", resourceCulture);
            }
        }
        
        internal static string P0568 {
            get {
                return ResourceManager.GetString("P0568", resourceCulture);
            }
        }
        
        internal static string P0569 {
            get {
                return ResourceManager.GetString("P0569", resourceCulture);
            }
        }
        
        internal static string P056A {
            get {
                return ResourceManager.GetString("P056A", resourceCulture);
            }
        }
        
        internal static string P056B {
            get {
                return ResourceManager.GetString("P056B", resourceCulture);
            }
        }
        
        internal static string P0570 {
            get {
                return ResourceManager.GetString("P0570", resourceCulture);
            }
        }
        
        internal static string P0571 {
            get {
                return ResourceManager.GetString("P0571", resourceCulture);
            }
        }
        
        internal static string P0572 {
            get {
                return ResourceManager.GetString("P0572", resourceCulture);
            }
        }
        
        internal static string P0573 {
            get {
                return ResourceManager.GetString("P0573", resourceCulture);
            }
        }
        
        internal static string P0574 {
            get {
                return ResourceManager.GetString("P0574", resourceCulture);
            }
        }
        
        internal static string P0575 {
            get {
                return ResourceManager.GetString("P0575", resourceCulture);
            }
        }
        
        internal static string P0576 {
            get {
                return ResourceManager.GetString("P0576", resourceCulture);
            }
        }
        
        internal static string P0577 {
            get {
                return ResourceManager.GetString("P0577", resourceCulture);
            }
        }
        
        internal static string P0578 {
            get {
                return ResourceManager.GetString("P0578", resourceCulture);
            }
        }
        
        internal static string P0579 {
            get {
                return ResourceManager.GetString("P0579", resourceCulture);
            }
        }
        
        internal static string P0580 {
            get {
                return ResourceManager.GetString("P0580", resourceCulture);
            }
        }
        
        internal static string P0581 {
            get {
                return ResourceManager.GetString("P0581", resourceCulture);
            }
        }
        
        internal static string P0582 {
            get {
                return ResourceManager.GetString("P0582", resourceCulture);
            }
        }
        
        internal static string P0583 {
            get {
                return ResourceManager.GetString("P0583", resourceCulture);
            }
        }
        
        internal static string P0584 {
            get {
                return ResourceManager.GetString("P0584", resourceCulture);
            }
        }
        
        internal static string P0585 {
            get {
                return ResourceManager.GetString("P0585", resourceCulture);
            }
        }
        
        internal static string P0586 {
            get {
                return ResourceManager.GetString("P0586", resourceCulture);
            }
        }
        
        internal static string P0587 {
            get {
                return ResourceManager.GetString("P0587", resourceCulture);
            }
        }
        
        internal static string P0588 {
            get {
                return ResourceManager.GetString("P0588", resourceCulture);
            }
        }
        
        internal static string P0589 {
            get {
                return ResourceManager.GetString("P0589", resourceCulture);
            }
        }
        
        internal static string P0590 {
            get {
                return ResourceManager.GetString("P0590", resourceCulture);
            }
        }
        
        internal static string P0591 {
            get {
                return ResourceManager.GetString("P0591", resourceCulture);
            }
        }
        
        internal static string P0592 {
            get {
                return ResourceManager.GetString("P0592", resourceCulture);
            }
        }
        
        internal static string P0593 {
            get {
                return ResourceManager.GetString("P0593", resourceCulture);
            }
        }
        
        internal static string P0594 {
            get {
                return ResourceManager.GetString("P0594", resourceCulture);
            }
        }
        
        internal static string P0595 {
            get {
                return ResourceManager.GetString("P0595", resourceCulture);
            }
        }
        
        internal static string P0596 {
            get {
                return ResourceManager.GetString("P0596", resourceCulture);
            }
        }
        
        internal static string P0597 {
            get {
                return ResourceManager.GetString("P0597", resourceCulture);
            }
        }
        
        internal static string P0598 {
            get {
                return ResourceManager.GetString("P0598", resourceCulture);
            }
        }
        
        internal static string P0599 {
            get {
                return ResourceManager.GetString("P0599", resourceCulture);
            }
        }
        
        internal static string P0600 {
            get {
                return ResourceManager.GetString("P0600", resourceCulture);
            }
        }
        
        internal static string P0601 {
            get {
                return ResourceManager.GetString("P0601", resourceCulture);
            }
        }
        
        internal static string P0602 {
            get {
                return ResourceManager.GetString("P0602", resourceCulture);
            }
        }
        
        internal static string P0603 {
            get {
                return ResourceManager.GetString("P0603", resourceCulture);
            }
        }
        
        internal static string P0604 {
            get {
                return ResourceManager.GetString("P0604", resourceCulture);
            }
        }
        
        internal static string P0605 {
            get {
                return ResourceManager.GetString("P0605", resourceCulture);
            }
        }
        
        internal static string P0606 {
            get {
                return ResourceManager.GetString("P0606", resourceCulture);
            }
        }
        
        internal static string P0607 {
            get {
                return ResourceManager.GetString("P0607", resourceCulture);
            }
        }
        
        internal static string P0608 {
            get {
                return ResourceManager.GetString("P0608", resourceCulture);
            }
        }
        
        internal static string P0609 {
            get {
                return ResourceManager.GetString("P0609", resourceCulture);
            }
        }
        
        internal static string P060A {
            get {
                return ResourceManager.GetString("P060A", resourceCulture);
            }
        }
        
        internal static string P060B {
            get {
                return ResourceManager.GetString("P060B", resourceCulture);
            }
        }
        
        internal static string P060C {
            get {
                return ResourceManager.GetString("P060C", resourceCulture);
            }
        }
        
        internal static string P060D {
            get {
                return ResourceManager.GetString("P060D", resourceCulture);
            }
        }
        
        internal static string P060E {
            get {
                return ResourceManager.GetString("P060E", resourceCulture);
            }
        }
        
        internal static string P060F {
            get {
                return ResourceManager.GetString("P060F", resourceCulture);
            }
        }
        
        internal static string P0610 {
            get {
                return ResourceManager.GetString("P0610", resourceCulture);
            }
        }
        
        internal static string P0611 {
            get {
                return ResourceManager.GetString("P0611", resourceCulture);
            }
        }
        
        internal static string P0612 {
            get {
                return ResourceManager.GetString("P0612", resourceCulture);
            }
        }
        
        internal static string P0613 {
            get {
                return ResourceManager.GetString("P0613", resourceCulture);
            }
        }
        
        internal static string P0614 {
            get {
                return ResourceManager.GetString("P0614", resourceCulture);
            }
        }
        
        internal static string P0615 {
            get {
                return ResourceManager.GetString("P0615", resourceCulture);
            }
        }
        
        internal static string P0616 {
            get {
                return ResourceManager.GetString("P0616", resourceCulture);
            }
        }
        
        internal static string P0617 {
            get {
                return ResourceManager.GetString("P0617", resourceCulture);
            }
        }
        
        internal static string P0618 {
            get {
                return ResourceManager.GetString("P0618", resourceCulture);
            }
        }
        
        internal static string P0619 {
            get {
                return ResourceManager.GetString("P0619", resourceCulture);
            }
        }
        
        internal static string P061A {
            get {
                return ResourceManager.GetString("P061A", resourceCulture);
            }
        }
        
        internal static string P061B {
            get {
                return ResourceManager.GetString("P061B", resourceCulture);
            }
        }
        
        internal static string P061C {
            get {
                return ResourceManager.GetString("P061C", resourceCulture);
            }
        }
        
        internal static string P061D {
            get {
                return ResourceManager.GetString("P061D", resourceCulture);
            }
        }
        
        internal static string P061E {
            get {
                return ResourceManager.GetString("P061E", resourceCulture);
            }
        }
        
        internal static string P061F {
            get {
                return ResourceManager.GetString("P061F", resourceCulture);
            }
        }
        
        internal static string P0620 {
            get {
                return ResourceManager.GetString("P0620", resourceCulture);
            }
        }
        
        internal static string P0621 {
            get {
                return ResourceManager.GetString("P0621", resourceCulture);
            }
        }
        
        internal static string P0622 {
            get {
                return ResourceManager.GetString("P0622", resourceCulture);
            }
        }
        
        internal static string P0623 {
            get {
                return ResourceManager.GetString("P0623", resourceCulture);
            }
        }
        
        internal static string P0624 {
            get {
                return ResourceManager.GetString("P0624", resourceCulture);
            }
        }
        
        internal static string P0625 {
            get {
                return ResourceManager.GetString("P0625", resourceCulture);
            }
        }
        
        internal static string P0626 {
            get {
                return ResourceManager.GetString("P0626", resourceCulture);
            }
        }
        
        internal static string P0627 {
            get {
                return ResourceManager.GetString("P0627", resourceCulture);
            }
        }
        
        internal static string P0628 {
            get {
                return ResourceManager.GetString("P0628", resourceCulture);
            }
        }
        
        internal static string P0629 {
            get {
                return ResourceManager.GetString("P0629", resourceCulture);
            }
        }
        
        internal static string P062A {
            get {
                return ResourceManager.GetString("P062A", resourceCulture);
            }
        }
        
        internal static string P062B {
            get {
                return ResourceManager.GetString("P062B", resourceCulture);
            }
        }
        
        internal static string P062C {
            get {
                return ResourceManager.GetString("P062C", resourceCulture);
            }
        }
        
        internal static string P062D {
            get {
                return ResourceManager.GetString("P062D", resourceCulture);
            }
        }
        
        internal static string P062E {
            get {
                return ResourceManager.GetString("P062E", resourceCulture);
            }
        }
        
        internal static string P062F {
            get {
                return ResourceManager.GetString("P062F", resourceCulture);
            }
        }
        
        internal static string P0630 {
            get {
                return ResourceManager.GetString("P0630", resourceCulture);
            }
        }
        
        internal static string P0631 {
            get {
                return ResourceManager.GetString("P0631", resourceCulture);
            }
        }
        
        internal static string P0632 {
            get {
                return ResourceManager.GetString("P0632", resourceCulture);
            }
        }
        
        internal static string P0633 {
            get {
                return ResourceManager.GetString("P0633", resourceCulture);
            }
        }
        
        internal static string P0634 {
            get {
                return ResourceManager.GetString("P0634", resourceCulture);
            }
        }
        
        internal static string P0635 {
            get {
                return ResourceManager.GetString("P0635", resourceCulture);
            }
        }
        
        internal static string P0636 {
            get {
                return ResourceManager.GetString("P0636", resourceCulture);
            }
        }
        
        internal static string P0637 {
            get {
                return ResourceManager.GetString("P0637", resourceCulture);
            }
        }
        
        internal static string P0638 {
            get {
                return ResourceManager.GetString("P0638", resourceCulture);
            }
        }
        
        internal static string P0639 {
            get {
                return ResourceManager.GetString("P0639", resourceCulture);
            }
        }
        
        internal static string P063A {
            get {
                return ResourceManager.GetString("P063A", resourceCulture);
            }
        }
        
        internal static string P063B {
            get {
                return ResourceManager.GetString("P063B", resourceCulture);
            }
        }
        
        internal static string P063C {
            get {
                return ResourceManager.GetString("P063C", resourceCulture);
            }
        }
        
        internal static string P063D {
            get {
                return ResourceManager.GetString("P063D", resourceCulture);
            }
        }
        
        internal static string P063E {
            get {
                return ResourceManager.GetString("P063E", resourceCulture);
            }
        }
        
        internal static string P063F {
            get {
                return ResourceManager.GetString("P063F", resourceCulture);
            }
        }
        
        internal static string P0640 {
            get {
                return ResourceManager.GetString("P0640", resourceCulture);
            }
        }
        
        internal static string P0641 {
            get {
                return ResourceManager.GetString("P0641", resourceCulture);
            }
        }
        
        internal static string P0642 {
            get {
                return ResourceManager.GetString("P0642", resourceCulture);
            }
        }
        
        internal static string P0643 {
            get {
                return ResourceManager.GetString("P0643", resourceCulture);
            }
        }
        
        internal static string P0644 {
            get {
                return ResourceManager.GetString("P0644", resourceCulture);
            }
        }
        
        internal static string P0645 {
            get {
                return ResourceManager.GetString("P0645", resourceCulture);
            }
        }
        
        internal static string P0646 {
            get {
                return ResourceManager.GetString("P0646", resourceCulture);
            }
        }
        
        internal static string P0647 {
            get {
                return ResourceManager.GetString("P0647", resourceCulture);
            }
        }
        
        internal static string P0648 {
            get {
                return ResourceManager.GetString("P0648", resourceCulture);
            }
        }
        
        internal static string P0649 {
            get {
                return ResourceManager.GetString("P0649", resourceCulture);
            }
        }
        
        internal static string P064A {
            get {
                return ResourceManager.GetString("P064A", resourceCulture);
            }
        }
        
        internal static string P064B {
            get {
                return ResourceManager.GetString("P064B", resourceCulture);
            }
        }
        
        internal static string P064C {
            get {
                return ResourceManager.GetString("P064C", resourceCulture);
            }
        }
        
        internal static string P064D {
            get {
                return ResourceManager.GetString("P064D", resourceCulture);
            }
        }
        
        internal static string P064E {
            get {
                return ResourceManager.GetString("P064E", resourceCulture);
            }
        }
        
        internal static string P064F {
            get {
                return ResourceManager.GetString("P064F", resourceCulture);
            }
        }
        
        internal static string P0650 {
            get {
                return ResourceManager.GetString("P0650", resourceCulture);
            }
        }
        
        internal static string P0651 {
            get {
                return ResourceManager.GetString("P0651", resourceCulture);
            }
        }
        
        internal static string P0652 {
            get {
                return ResourceManager.GetString("P0652", resourceCulture);
            }
        }
        
        internal static string P0653 {
            get {
                return ResourceManager.GetString("P0653", resourceCulture);
            }
        }
        
        internal static string P0654 {
            get {
                return ResourceManager.GetString("P0654", resourceCulture);
            }
        }
        
        internal static string P0655 {
            get {
                return ResourceManager.GetString("P0655", resourceCulture);
            }
        }
        
        internal static string P0656 {
            get {
                return ResourceManager.GetString("P0656", resourceCulture);
            }
        }
        
        internal static string P0657 {
            get {
                return ResourceManager.GetString("P0657", resourceCulture);
            }
        }
        
        internal static string P0658 {
            get {
                return ResourceManager.GetString("P0658", resourceCulture);
            }
        }
        
        internal static string P0659 {
            get {
                return ResourceManager.GetString("P0659", resourceCulture);
            }
        }
        
        internal static string P065A {
            get {
                return ResourceManager.GetString("P065A", resourceCulture);
            }
        }
        
        internal static string P065B {
            get {
                return ResourceManager.GetString("P065B", resourceCulture);
            }
        }
        
        internal static string P065C {
            get {
                return ResourceManager.GetString("P065C", resourceCulture);
            }
        }
        
        internal static string P065D {
            get {
                return ResourceManager.GetString("P065D", resourceCulture);
            }
        }
        
        internal static string P065E {
            get {
                return ResourceManager.GetString("P065E", resourceCulture);
            }
        }
        
        internal static string P065F {
            get {
                return ResourceManager.GetString("P065F", resourceCulture);
            }
        }
        
        internal static string P0660 {
            get {
                return ResourceManager.GetString("P0660", resourceCulture);
            }
        }
        
        internal static string P0661 {
            get {
                return ResourceManager.GetString("P0661", resourceCulture);
            }
        }
        
        internal static string P0662 {
            get {
                return ResourceManager.GetString("P0662", resourceCulture);
            }
        }
        
        internal static string P0663 {
            get {
                return ResourceManager.GetString("P0663", resourceCulture);
            }
        }
        
        internal static string P0664 {
            get {
                return ResourceManager.GetString("P0664", resourceCulture);
            }
        }
        
        internal static string P0665 {
            get {
                return ResourceManager.GetString("P0665", resourceCulture);
            }
        }
        
        internal static string P0666 {
            get {
                return ResourceManager.GetString("P0666", resourceCulture);
            }
        }
        
        internal static string P0667 {
            get {
                return ResourceManager.GetString("P0667", resourceCulture);
            }
        }
        
        internal static string P0668 {
            get {
                return ResourceManager.GetString("P0668", resourceCulture);
            }
        }
        
        internal static string P0669 {
            get {
                return ResourceManager.GetString("P0669", resourceCulture);
            }
        }
        
        internal static string P066A {
            get {
                return ResourceManager.GetString("P066A", resourceCulture);
            }
        }
        
        internal static string P066B {
            get {
                return ResourceManager.GetString("P066B", resourceCulture);
            }
        }
        
        internal static string P066C {
            get {
                return ResourceManager.GetString("P066C", resourceCulture);
            }
        }
        
        internal static string P066D {
            get {
                return ResourceManager.GetString("P066D", resourceCulture);
            }
        }
        
        internal static string P066E {
            get {
                return ResourceManager.GetString("P066E", resourceCulture);
            }
        }
        
        internal static string P066F {
            get {
                return ResourceManager.GetString("P066F", resourceCulture);
            }
        }
        
        internal static string P0670 {
            get {
                return ResourceManager.GetString("P0670", resourceCulture);
            }
        }
        
        internal static string P0671 {
            get {
                return ResourceManager.GetString("P0671", resourceCulture);
            }
        }
        
        internal static string P0672 {
            get {
                return ResourceManager.GetString("P0672", resourceCulture);
            }
        }
        
        internal static string P0673 {
            get {
                return ResourceManager.GetString("P0673", resourceCulture);
            }
        }
        
        internal static string P0674 {
            get {
                return ResourceManager.GetString("P0674", resourceCulture);
            }
        }
        
        internal static string P0675 {
            get {
                return ResourceManager.GetString("P0675", resourceCulture);
            }
        }
        
        internal static string P0676 {
            get {
                return ResourceManager.GetString("P0676", resourceCulture);
            }
        }
        
        internal static string P0677 {
            get {
                return ResourceManager.GetString("P0677", resourceCulture);
            }
        }
        
        internal static string P0678 {
            get {
                return ResourceManager.GetString("P0678", resourceCulture);
            }
        }
        
        internal static string P0679 {
            get {
                return ResourceManager.GetString("P0679", resourceCulture);
            }
        }
        
        internal static string P067A {
            get {
                return ResourceManager.GetString("P067A", resourceCulture);
            }
        }
        
        internal static string P067B {
            get {
                return ResourceManager.GetString("P067B", resourceCulture);
            }
        }
        
        internal static string P067C {
            get {
                return ResourceManager.GetString("P067C", resourceCulture);
            }
        }
        
        internal static string P067D {
            get {
                return ResourceManager.GetString("P067D", resourceCulture);
            }
        }
        
        internal static string P067E {
            get {
                return ResourceManager.GetString("P067E", resourceCulture);
            }
        }
        
        internal static string P067F {
            get {
                return ResourceManager.GetString("P067F", resourceCulture);
            }
        }
        
        internal static string P0680 {
            get {
                return ResourceManager.GetString("P0680", resourceCulture);
            }
        }
        
        internal static string P0681 {
            get {
                return ResourceManager.GetString("P0681", resourceCulture);
            }
        }
        
        internal static string P0682 {
            get {
                return ResourceManager.GetString("P0682", resourceCulture);
            }
        }
        
        internal static string P0683 {
            get {
                return ResourceManager.GetString("P0683", resourceCulture);
            }
        }
        
        internal static string P0684 {
            get {
                return ResourceManager.GetString("P0684", resourceCulture);
            }
        }
        
        internal static string P0685 {
            get {
                return ResourceManager.GetString("P0685", resourceCulture);
            }
        }
        
        internal static string P0686 {
            get {
                return ResourceManager.GetString("P0686", resourceCulture);
            }
        }
        
        internal static string P0687 {
            get {
                return ResourceManager.GetString("P0687", resourceCulture);
            }
        }
        
        internal static string P0688 {
            get {
                return ResourceManager.GetString("P0688", resourceCulture);
            }
        }
        
        internal static string P0689 {
            get {
                return ResourceManager.GetString("P0689", resourceCulture);
            }
        }
        
        internal static string P068A {
            get {
                return ResourceManager.GetString("P068A", resourceCulture);
            }
        }
        
        internal static string P068B {
            get {
                return ResourceManager.GetString("P068B", resourceCulture);
            }
        }
        
        internal static string P068C {
            get {
                return ResourceManager.GetString("P068C", resourceCulture);
            }
        }
        
        internal static string P068D {
            get {
                return ResourceManager.GetString("P068D", resourceCulture);
            }
        }
        
        internal static string P068E {
            get {
                return ResourceManager.GetString("P068E", resourceCulture);
            }
        }
        
        internal static string P068F {
            get {
                return ResourceManager.GetString("P068F", resourceCulture);
            }
        }
        
        internal static string P0690 {
            get {
                return ResourceManager.GetString("P0690", resourceCulture);
            }
        }
        
        internal static string P0691 {
            get {
                return ResourceManager.GetString("P0691", resourceCulture);
            }
        }
        
        internal static string P0692 {
            get {
                return ResourceManager.GetString("P0692", resourceCulture);
            }
        }
        
        internal static string P0693 {
            get {
                return ResourceManager.GetString("P0693", resourceCulture);
            }
        }
        
        internal static string P0694 {
            get {
                return ResourceManager.GetString("P0694", resourceCulture);
            }
        }
        
        internal static string P0695 {
            get {
                return ResourceManager.GetString("P0695", resourceCulture);
            }
        }
        
        internal static string P0696 {
            get {
                return ResourceManager.GetString("P0696", resourceCulture);
            }
        }
        
        internal static string P0697 {
            get {
                return ResourceManager.GetString("P0697", resourceCulture);
            }
        }
        
        internal static string P0698 {
            get {
                return ResourceManager.GetString("P0698", resourceCulture);
            }
        }
        
        internal static string P0699 {
            get {
                return ResourceManager.GetString("P0699", resourceCulture);
            }
        }
        
        internal static string P069A {
            get {
                return ResourceManager.GetString("P069A", resourceCulture);
            }
        }
        
        internal static string P069B {
            get {
                return ResourceManager.GetString("P069B", resourceCulture);
            }
        }
        
        internal static string P069C {
            get {
                return ResourceManager.GetString("P069C", resourceCulture);
            }
        }
        
        internal static string P069D {
            get {
                return ResourceManager.GetString("P069D", resourceCulture);
            }
        }
        
        internal static string P069E {
            get {
                return ResourceManager.GetString("P069E", resourceCulture);
            }
        }
        
        internal static string P069F {
            get {
                return ResourceManager.GetString("P069F", resourceCulture);
            }
        }
        
        internal static string P06A0 {
            get {
                return ResourceManager.GetString("P06A0", resourceCulture);
            }
        }
        
        internal static string P06A1 {
            get {
                return ResourceManager.GetString("P06A1", resourceCulture);
            }
        }
        
        internal static string P06A2 {
            get {
                return ResourceManager.GetString("P06A2", resourceCulture);
            }
        }
        
        internal static string P06A3 {
            get {
                return ResourceManager.GetString("P06A3", resourceCulture);
            }
        }
        
        internal static string P06A4 {
            get {
                return ResourceManager.GetString("P06A4", resourceCulture);
            }
        }
        
        internal static string P06A5 {
            get {
                return ResourceManager.GetString("P06A5", resourceCulture);
            }
        }
        
        internal static string P06A6 {
            get {
                return ResourceManager.GetString("P06A6", resourceCulture);
            }
        }
        
        internal static string P06A7 {
            get {
                return ResourceManager.GetString("P06A7", resourceCulture);
            }
        }
        
        internal static string P06A8 {
            get {
                return ResourceManager.GetString("P06A8", resourceCulture);
            }
        }
        
        internal static string P06A9 {
            get {
                return ResourceManager.GetString("P06A9", resourceCulture);
            }
        }
        
        internal static string P06AA {
            get {
                return ResourceManager.GetString("P06AA", resourceCulture);
            }
        }
        
        internal static string P06AB {
            get {
                return ResourceManager.GetString("P06AB", resourceCulture);
            }
        }
        
        internal static string P06AC {
            get {
                return ResourceManager.GetString("P06AC", resourceCulture);
            }
        }
        
        internal static string P06AD {
            get {
                return ResourceManager.GetString("P06AD", resourceCulture);
            }
        }
        
        internal static string P06AE {
            get {
                return ResourceManager.GetString("P06AE", resourceCulture);
            }
        }
        
        internal static string P06AF {
            get {
                return ResourceManager.GetString("P06AF", resourceCulture);
            }
        }
        
        internal static string P06B0 {
            get {
                return ResourceManager.GetString("P06B0", resourceCulture);
            }
        }
        
        internal static string P06B1 {
            get {
                return ResourceManager.GetString("P06B1", resourceCulture);
            }
        }
        
        internal static string P06B2 {
            get {
                return ResourceManager.GetString("P06B2", resourceCulture);
            }
        }
        
        internal static string P06B3 {
            get {
                return ResourceManager.GetString("P06B3", resourceCulture);
            }
        }
        
        internal static string P06B4 {
            get {
                return ResourceManager.GetString("P06B4", resourceCulture);
            }
        }
        
        internal static string P06B5 {
            get {
                return ResourceManager.GetString("P06B5", resourceCulture);
            }
        }
        
        internal static string P06B6 {
            get {
                return ResourceManager.GetString("P06B6", resourceCulture);
            }
        }
        
        internal static string P06B7 {
            get {
                return ResourceManager.GetString("P06B7", resourceCulture);
            }
        }
        
        internal static string P06B8 {
            get {
                return ResourceManager.GetString("P06B8", resourceCulture);
            }
        }
        
        internal static string P06B9 {
            get {
                return ResourceManager.GetString("P06B9", resourceCulture);
            }
        }
        
        internal static string P06BA {
            get {
                return ResourceManager.GetString("P06BA", resourceCulture);
            }
        }
        
        internal static string P06BB {
            get {
                return ResourceManager.GetString("P06BB", resourceCulture);
            }
        }
        
        internal static string P06BC {
            get {
                return ResourceManager.GetString("P06BC", resourceCulture);
            }
        }
        
        internal static string P06BD {
            get {
                return ResourceManager.GetString("P06BD", resourceCulture);
            }
        }
        
        internal static string P06BE {
            get {
                return ResourceManager.GetString("P06BE", resourceCulture);
            }
        }
        
        internal static string P06BF {
            get {
                return ResourceManager.GetString("P06BF", resourceCulture);
            }
        }
        
        internal static string P06C0 {
            get {
                return ResourceManager.GetString("P06C0", resourceCulture);
            }
        }
        
        internal static string P06C1 {
            get {
                return ResourceManager.GetString("P06C1", resourceCulture);
            }
        }
        
        internal static string P06C2 {
            get {
                return ResourceManager.GetString("P06C2", resourceCulture);
            }
        }
        
        internal static string P06C3 {
            get {
                return ResourceManager.GetString("P06C3", resourceCulture);
            }
        }
        
        internal static string P06C4 {
            get {
                return ResourceManager.GetString("P06C4", resourceCulture);
            }
        }
        
        internal static string P06C5 {
            get {
                return ResourceManager.GetString("P06C5", resourceCulture);
            }
        }
        
        internal static string P06C6 {
            get {
                return ResourceManager.GetString("P06C6", resourceCulture);
            }
        }
        
        internal static string P06C7 {
            get {
                return ResourceManager.GetString("P06C7", resourceCulture);
            }
        }
        
        internal static string P06C8 {
            get {
                return ResourceManager.GetString("P06C8", resourceCulture);
            }
        }
        
        internal static string P06C9 {
            get {
                return ResourceManager.GetString("P06C9", resourceCulture);
            }
        }
        
        internal static string P06CA {
            get {
                return ResourceManager.GetString("P06CA", resourceCulture);
            }
        }
        
        internal static string P06CB {
            get {
                return ResourceManager.GetString("P06CB", resourceCulture);
            }
        }
        
        internal static string P06CC {
            get {
                return ResourceManager.GetString("P06CC", resourceCulture);
            }
        }
        
        internal static string P06CD {
            get {
                return ResourceManager.GetString("P06CD", resourceCulture);
            }
        }
        
        internal static string P06CE {
            get {
                return ResourceManager.GetString("P06CE", resourceCulture);
            }
        }
        
        internal static string P06CF {
            get {
                return ResourceManager.GetString("P06CF", resourceCulture);
            }
        }
        
        internal static string P06D0 {
            get {
                return ResourceManager.GetString("P06D0", resourceCulture);
            }
        }
        
        internal static string P06D1 {
            get {
                return ResourceManager.GetString("P06D1", resourceCulture);
            }
        }
        
        internal static string P0700 {
            get {
                return ResourceManager.GetString("P0700", resourceCulture);
            }
        }
        
        internal static string P0701 {
            get {
                return ResourceManager.GetString("P0701", resourceCulture);
            }
        }
        
        internal static string P0702 {
            get {
                return ResourceManager.GetString("P0702", resourceCulture);
            }
        }
        
        internal static string P0703 {
            get {
                return ResourceManager.GetString("P0703", resourceCulture);
            }
        }
        
        internal static string P0704 {
            get {
                return ResourceManager.GetString("P0704", resourceCulture);
            }
        }
        
        internal static string P0705 {
            get {
                return ResourceManager.GetString("P0705", resourceCulture);
            }
        }
        
        internal static string P0706 {
            get {
                return ResourceManager.GetString("P0706", resourceCulture);
            }
        }
        
        internal static string P0707 {
            get {
                return ResourceManager.GetString("P0707", resourceCulture);
            }
        }
        
        internal static string P0708 {
            get {
                return ResourceManager.GetString("P0708", resourceCulture);
            }
        }
        
        internal static string P0709 {
            get {
                return ResourceManager.GetString("P0709", resourceCulture);
            }
        }
        
        internal static string P070A {
            get {
                return ResourceManager.GetString("P070A", resourceCulture);
            }
        }
        
        internal static string P070B {
            get {
                return ResourceManager.GetString("P070B", resourceCulture);
            }
        }
        
        internal static string P070C {
            get {
                return ResourceManager.GetString("P070C", resourceCulture);
            }
        }
        
        internal static string P070D {
            get {
                return ResourceManager.GetString("P070D", resourceCulture);
            }
        }
        
        internal static string P070E {
            get {
                return ResourceManager.GetString("P070E", resourceCulture);
            }
        }
        
        internal static string P070F {
            get {
                return ResourceManager.GetString("P070F", resourceCulture);
            }
        }
        
        internal static string P0710 {
            get {
                return ResourceManager.GetString("P0710", resourceCulture);
            }
        }
        
        internal static string P0711 {
            get {
                return ResourceManager.GetString("P0711", resourceCulture);
            }
        }
        
        internal static string P0712 {
            get {
                return ResourceManager.GetString("P0712", resourceCulture);
            }
        }
        
        internal static string P0713 {
            get {
                return ResourceManager.GetString("P0713", resourceCulture);
            }
        }
        
        internal static string P0714 {
            get {
                return ResourceManager.GetString("P0714", resourceCulture);
            }
        }
        
        internal static string P0715 {
            get {
                return ResourceManager.GetString("P0715", resourceCulture);
            }
        }
        
        internal static string P0716 {
            get {
                return ResourceManager.GetString("P0716", resourceCulture);
            }
        }
        
        internal static string P0717 {
            get {
                return ResourceManager.GetString("P0717", resourceCulture);
            }
        }
        
        internal static string P0718 {
            get {
                return ResourceManager.GetString("P0718", resourceCulture);
            }
        }
        
        internal static string P0719 {
            get {
                return ResourceManager.GetString("P0719", resourceCulture);
            }
        }
        
        internal static string P071A {
            get {
                return ResourceManager.GetString("P071A", resourceCulture);
            }
        }
        
        internal static string P071B {
            get {
                return ResourceManager.GetString("P071B", resourceCulture);
            }
        }
        
        internal static string P071C {
            get {
                return ResourceManager.GetString("P071C", resourceCulture);
            }
        }
        
        internal static string P071D {
            get {
                return ResourceManager.GetString("P071D", resourceCulture);
            }
        }
        
        internal static string P071E {
            get {
                return ResourceManager.GetString("P071E", resourceCulture);
            }
        }
        
        internal static string P071F {
            get {
                return ResourceManager.GetString("P071F", resourceCulture);
            }
        }
    }
}
