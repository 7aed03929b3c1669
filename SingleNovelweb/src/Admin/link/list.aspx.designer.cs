namespace SingleNovel.web.Admin.link {
    
    
    public partial class list {
    }
}
