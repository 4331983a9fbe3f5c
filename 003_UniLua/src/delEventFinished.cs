// Called when the receiver of a combat event has finished with it.
public delegate void delEventFinished();
