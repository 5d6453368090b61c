/*
 * Builds short JavaScript snippets that drive the layer popup library and jQuery in the browser,
 * and registers each one as a startup script on an ASP.NET Web Forms page. Every public method
 * works in two steps. First it concatenates a script string in which display text passes through
 * JsStr, while option, size and layout fragments are spliced in raw. Then it registers that string
 * under the page's type with an empty key. That type-and-key pair is the same in every method, so
 * only the first call in a page request produces output.
 */
using System.Web;

public class LayerScript
{
    public static void Alert(string bt, string ts, string qyk, string qyg, System.Web.UI.Page page)
    {
        // qyk is placed right before "btn:" inside the options object, so it must be empty or a
        // property list ending in a comma. bt becomes the body of the str1 object literal, and its
        // btn and move properties are read into the options. The callback closes the alert when
        // its button is pressed.
        string text = "<script type='text/javascript'>layer.use('extend/layer.ext.js', function(){" + '\n' + "var str1 ={" + bt + "};" + '\n' + "var opts = {" + qyk + "btn:str1.btn, title:'" + JsStr(qyg) + "'" + '\n' + ",move:str1.move,scrollbar: false};" + '\n' + "layer.alert('" + JsStr(ts) + "', opts, function(index, layero){" + '\n' + "layer.close(index);" + '\n' + "});})" + '\n' + "</script>";
        // The key is the page type plus an empty string, which every method here shares. For
        // example, Alert followed by Msg in one request shows only the alert, because Msg finds
        // the key already registered and does nothing.
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void Msg(string message, string tb, string sj, System.Web.UI.Page page)
    {
        // tb and sj are raw script. tb is the display time in milliseconds, for example 2000. sj
        // is an offset expression, for example "'100px'". The hide after layer.msg removes the
        // secondary close icon from the message box once it exists.
        string text = "<script type='text/javascript'>layer.ready(function(){" + '\n' + "layer.msg('" + JsStr(message) + "', {" + '\n' + "time: " + tb + "," + '\n' + "offset: " + sj + '\n' + "});$('.layui-layer-close2').hide()" + '\n' + "});" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void wmmt(string ysl, string kd, string gd, System.Web.UI.Page page)
    {
        // ysl is spliced raw as the alpha of the tip colour, so "0.8" yields 'rgba(0,0,0,0.8)'. kd
        // is quoted and later converted with Number, and gd is raw script used as the close delay
        // in milliseconds. The hover handlers bind to every .icon-question element and show its
        // btitle attribute with time 0. On mouseleave, jsopen runs after the delay. Because indexs
        // holds only the latest tip index, each timer closes the most recently opened tip. The
        // string passed to setTimeout is evaluated globally, which is why jsopen is a top-level
        // function.
        string text = "<script type='text/javascript'>var indexs,tipsSide,closeDelay,Opa;layer.ready(function(){" + '\n' + "tipsSide='" + JsStr(kd) + '\'' + "," + "closeDelay=" + gd + "," + "Opa='rgba(0,0,0," + ysl + ")';" + '\n' + "});" + '\n' + "$('.icon-question').hover(function () {" + '\n' + "indexs = layer.tips($(this).attr('btitle'), this, { tips: [Number(tipsSide), Opa], time: 0 });});" + '\n' + "$('.icon-question').mouseleave(function () {setTimeout(\"jsopen()\", Number(closeDelay));});" + '\n' + "function jsopen(){ layer.close(indexs);}" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void wmmt(string ysl, string kd, string gd, string bt, System.Web.UI.Page page)
    {
        // Same tooltip script as the three-argument overload, except that bt is also placed as the
        // body of an object literal local to the ready callback.
        string text = "<script type='text/javascript'>var indexs,tipsSide,closeDelay,Opa;layer.ready(function(){" + '\n' + "var str1 = {" + bt + "};" + '\n' + "tipsSide='" + JsStr(kd) + '\'' + "," + "closeDelay=" + gd + "," + "Opa='rgba(0,0,0," + ysl + ")';" + '\n' + "});" + '\n' + "$('.icon-question').hover(function () {" + '\n' + "indexs = layer.tips($(this).attr('btitle'), this, { tips: [Number(tipsSide), Opa], time: 0 });});" + '\n' + "$('.icon-question').mouseleave(function () {setTimeout(\"jsopen()\", Number(closeDelay));});" + '\n' + "function jsopen(){ layer.close(indexs);}" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void Tips(string message, string kjid, System.Web.UI.Page page)
    {
        // Anchors the tip to the element whose id is kjid, using tips side 1 and time 0. Nothing
        // in this script closes it.
        string text = "<script type='text/javascript'>layer.tips('" + JsStr(message) + "', '#" + JsStr(kjid) + "', { tips: 1,time: 0}); </script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void gjTips(string message, string kjid, string wz, string sj, string ys, System.Web.UI.Page page)
    {
        // wz and sj are quoted and then converted with Number in the browser, so "2" and "3000"
        // give tips [2, ys] and time 3000. Non-numeric text becomes NaN instead of breaking the
        // script.
        string text = "<script type='text/javascript'>layer.tips('" + JsStr(message) + "', '#" + JsStr(kjid) + "',{" + '\n' + "tips: [Number('" + JsStr(wz) + "'), '" + JsStr(ys) + "'],time: Number('" + JsStr(sj) + "')" + '\n' + "}); </script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void ymc(string message, string kd, string gd, string bt, System.Web.UI.Page page)
    {
        // kd is followed directly by "offset:", so it must carry its own trailing comma, as in
        // "'Notice',". bt must define hd, sj, ydt, yczz and btn, which are read for offset, move,
        // shade and buttons. gd is quoted, so it can only be a single area string such as "500px".
        string text = "<script type='text/javascript'>layer.ready(function(){" + '\n' + "var str1 = {" + bt + "};" + '\n' + "layer.open({title:" + kd + "offset: [str1.hd,str1.sj],area:'" + JsStr(gd) + "',move:str1.ydt" + '\n' + ",shade:[str1.yczz,'#000'],fixed:false,btn:str1.btn,content: '" + JsStr(message) + "'});" + '\n' + "}); </script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void iframe(string message, string kd, string gd, string bt, System.Web.UI.Page page)
    {
        // Type 2 loads message as the iframe content. bt sits between "type: 2," and "title:", and
        // kd sits before "resize:", so each must be empty or end in a comma. gd is raw, so an area
        // array such as ['600px','400px'] can be passed.
        string text = "<script type='text/javascript'>layer.ready(function(){" + '\n' + "layer.open({" + '\n' + "type: 2," + bt + "title:" + kd + "resize: false," + '\n' + "area: " + gd + '\n' + ",shade: 0.3,shadeClose:true," + '\n' + "content: '" + JsStr(message) + "'});});" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void iframe(string urlx, string urld, string kdx, string gdx, string kdd, string gdd, string gdsj, string bt, System.Web.UI.Page page)
    {
        // The first layer shows urlx as its content and is given gdsj as its time; with "3000" it
        // is set to close after three seconds. Its end callback then opens the second, iframe
        // layer with urld. kdx must end in a comma, and gdx, gdd and bt are raw fragments with the
        // same placement rules as the four-argument iframe overload.
        string text = "<script type='text/javascript'>" + '\n' + "layer.ready(function () {" + '\n' + "layer.open({" + '\n' + "title: " + kdx + "offset: " + gdx + '\n' + ",anim: 4,time: " + gdsj + ",closeBtn: 3, shade:[0],content: '" + JsStr(urlx) + "',end: "
                      + "function () {" + '\n' + "layer.ready(function () {" + '\n' + "layer.open({" + '\n' + "type: 2," + bt + "title:" + kdd + "resize: false," + '\n' + "area: " + gdd + '\n' + ",shade: 0.3,shadeClose:true," + '\n' + "content: '" + JsStr(urld) + "'});" + '\n'
                      + "});" + '\n' + "}});});" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void iframeop(string url, string kd, string gd, string bt, System.Web.UI.Page page)
    {
        // Identical to the four-argument iframe overload apart from storing the layer index in a
        // variable local to the callback.
        string text = "<script type='text/javascript'>layer.ready(function(){" + '\n' + " var indexs = layer.open({" + '\n' + "type: 2," + bt + "title:" + kd + "resize: false," + '\n' + "area: " + gd + '\n' + ",shade: 0.3,shadeClose:true,content:'" + JsStr(url) + "'});});" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void tabtc(string kd, string gd, string bt1, string bt2, string nr1, string nr2, System.Web.UI.Page page)
    {
        // kd and gd are joined with nothing between them to form the area value, so kd "['600px',"
        // and gd "'300px']" give area:['600px','300px']. Each tab pairs a title with the content
        // of the same position.
        string text = "<script type='text/javascript'>layer.ready(function () {" + '\n' + "layer.tab({area:" + kd + gd + '\n' + ",tab: [ {title: '" + JsStr(bt1) + "',content: '" + JsStr(nr1) + "'}" + '\n' + ",{ title: '" + JsStr(bt2) + "',content: '" + JsStr(nr2) + "'}]});" + '\n' + "});" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void tabtc(string kd, string gd, string bt1, string bt2, string bt3, string nr1, string nr2, string nr3, System.Web.UI.Page page)
    {
        // Three-tab form; titles come first and contents second in the parameter list, paired by
        // position.
        string text = "<script type='text/javascript'>layer.ready(function () {" + '\n' + "layer.tab({area:" + kd + gd + '\n' + ",tab: [ {title: '" + JsStr(bt1) + "',content: '" + JsStr(nr1) + "'}" + '\n' + ",{ title: '" + JsStr(bt2) + "',content: '" + JsStr(nr2) + "'}" + '\n' + ",{ title: '" + JsStr(bt3) + "',content: '" + JsStr(nr3) + "'}]});" + '\n' + "});" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void tabtc(string kd, string gd, string bt1, string bt2, string bt3, string bt4, string nr1, string nr2, string nr3, string nr4, System.Web.UI.Page page)
    {
        // Four-tab form with the same position-based pairing of titles to contents.
        string text = "<script type='text/javascript'>layer.ready(function () {" + '\n' + "layer.tab({area:" + kd + gd + '\n' + ",tab: [ {title: '" + JsStr(bt1) + "',content: '" + JsStr(nr1) + "'}" + '\n' + ",{ title: '" + JsStr(bt2) + "',content: '" + JsStr(nr2) + "'}" + '\n' + ",{ title: '" + JsStr(bt3) + "',content: '" + JsStr(nr3) + "'}" + '\n' + ",{ title: '" + JsStr(bt4) + "',content: '" + JsStr(nr4) + "'}]});" + '\n' + "});" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void tabtc(string kd, string gd, string bt1, string bt2, string bt3, string bt4, string bt5, string nr1, string nr2, string nr3, string nr4, string nr5, System.Web.UI.Page page)
    {
        // Five-tab form; the fifth title and content continue on the next line of the
        // concatenation.
        string text = "<script type='text/javascript'>layer.ready(function () {" + '\n' + "layer.tab({area:" + kd + gd + '\n' + ",tab: [ {title: '" + JsStr(bt1) + "',content: '" + JsStr(nr1) + "'}" + '\n' + ",{ title: '" + JsStr(bt2) + "',content: '" + JsStr(nr2) + "'}" + '\n' + ",{ title: '" + JsStr(bt3) + "',content: '" + JsStr(nr3) + "'}" + '\n' + ",{ title: '" + JsStr(bt4) + "',content: '" + JsStr(nr4) + "'}" + '\n' +
                      ",{ title: '" + JsStr(bt5) + "',content: '" + JsStr(nr5) + "'}]});" + '\n' + "});" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void iframe(string message, string gd, System.Web.UI.Page page)
    {
        // Opens an iframe layer with no title, where gd is the raw area and message is the loaded
        // content.
        string text = "<script type='text/javascript'>layer.ready(function(){" + '\n' + "layer.open({type: 2,title:false,resize: false" + '\n';
        // The hide calls run right after layer.open, inside the same callback. They use
        // document-wide selectors, so they remove the title bar, the close icon and the element
        // after it from every matching layer present at that moment.
        text = text + ",shade: 0.3,shadeClose:true,area: " + gd + '\n' + ",content: '" + JsStr(message) + "'});" + '\n' + "$('.layui-layer-title').hide()" + '\n' + "$('.layui-layer-close1').hide().next().hide()});" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void iframe(string message, string kd, string gd, System.Web.UI.Page page)
    {
        // Unlike the other iframe overloads, kd is followed by a newline and ",shade", so here it
        // must not end with a comma.
        string text = "<script type='text/javascript'>layer.ready(function(){" + '\n' + "layer.open({type: 2,resize: false,title:" + kd + '\n';
        text = text + ",shade: 0.3,shadeClose:true,area: " + gd + '\n' + ",content: '" + JsStr(message) + "'});});" + '\n' + "</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    public static void print(string divid, System.Web.UI.Page page)
    {
        // Calls the jQuery printThis plugin on the element with id divid. It runs as soon as the
        // startup script executes, not inside layer.ready.
        string text = "<script type='text/javascript'>$('#" + JsStr(divid) + "').printThis();</script>";
        if (!page.ClientScript.IsStartupScriptRegistered(page.GetType(), ""))
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "", text);
        }
    }

    private static string JsStr(string value)
    {
        // Escapes the value for a JavaScript string literal without adding quotes, which is why
        // each caller wraps the result in single quotes. Raw parameters never pass through here.
        return HttpUtility.JavaScriptStringEncode(value);
    }
}
