// Stands in for Java.Lang.Object, the base of every type the Java side can hold.
namespace Java.Lang;

public class Object
{
    public Object() { }
}
