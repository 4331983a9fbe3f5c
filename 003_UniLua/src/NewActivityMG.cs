public class NewActivityMG {}
