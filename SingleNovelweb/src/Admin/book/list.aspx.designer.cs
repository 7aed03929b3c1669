namespace SingleNovel.web.Admin.book {
    
    
    public partial class list {
    }
}
