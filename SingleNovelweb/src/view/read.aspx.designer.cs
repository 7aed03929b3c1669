namespace SingleNovel.web.view {
    
    public partial class read {
    }
}
