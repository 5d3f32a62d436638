//the look sensitivity of the gameplay camera
public class MouseLook {

    //written by sensitivity_value
    public static float sensitivity;
}
