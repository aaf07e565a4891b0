using UnityEngine;
using Xunit;

public class BugsTests : SceneTest
{
    [Fact]
    public void J1_AntWalksToSugarThenCarriesItHome()
    {
        var home = Go("Home", "AntHome", 0, 0, -20);
        var sugar = Go("Sugar", "SugarCube", 0, 0, 20);
        var ant = Go("Ant", "AntMain").AddComponent<Antmove>();
        ant.mySpeed = new float[] { 2 };
        ant.SlowmySpeed = 1;
        ant.carrymySpeed = 0.5f;
        Run(2);
        Assert.InRange(ant.transform.position.z, 3, 4.1f);
        Assert.True((ant.transform.rotation * Vector3.forward).z > 0.99f);
        Assert.Equal(sugar.transform, ant.myTarget);
        Object.Destroy(sugar);
        Run(0.5f);
        Assert.Equal("AntMain", ant.tag);
        Run(0.2f);
        Assert.Equal("AntHassugar", ant.tag);
        Assert.Equal(home.transform, ant.myTarget);
        float z = ant.transform.position.z;
        Run(4);
        Assert.InRange(z - ant.transform.position.z, 3.5f, 4.1f);
    }
}
