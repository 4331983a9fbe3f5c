public class OnlineRewardsTable {}
