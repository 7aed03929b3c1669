namespace SingleNovel.web.Admin.comment {
    
    
    public partial class list {
    }
}
