/// <summary>
/// Names eight view panels, from Header at 0 through CommentInformation at 7.
/// </summary>
public enum ViewPanels{
    Header, ModuleInformation, AddressInformation, DescriptionInformation, ProductDetails, TermsAndConditions,SolutionInformation, CommentInformation
}
