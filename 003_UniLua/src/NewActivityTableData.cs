public class NewActivityTableData {}
