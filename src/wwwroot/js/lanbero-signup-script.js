// The sign-up journey: each form posts to the portal's sign-up endpoints, whose JSON answers say
// where the visitor goes next.
(function () {
    const post = (url, body) => fetch(url, {
        method: 'POST',
        headers: { 'Content-Type': 'application/json' },
        body: body === undefined ? undefined : JSON.stringify(body)
    });
    const fail = (selector, text) => { document.querySelector(selector).textContent = text; };
    const form = (id, handler) => document.getElementById(id)?.addEventListener('submit', e => {
        e.preventDefault();
        handler(Object.fromEntries(new FormData(e.target)));
    });

    form('signup-form', async values => {
        const planId = document.querySelector('input[name="PlanId"]:checked')?.value ?? '00000000-0000-0000-0000-000000000000';
        const res = await post(`/api/user-registration/signup/${planId}`, values);
        if (!res.ok) return fail('.signup-errors', 'The sign-up was refused: check every field, or use another e-mail address.');
        const data = await res.json();
        location.href = '/Identity/Register/OTP' + (data.redirectToMethod ? `?planId=${planId}` : '');
    });

    form('otp-form', async values => {
        const res = await post(`/api/user-registration/confirm/${encodeURIComponent(values.Otp)}`);
        const data = res.ok ? await res.json() : {};
        if (!data.success) return fail('.otp-errors', 'The code is wrong.');
        location.href = '/Identity/Register/PlanSelection' + location.search;
    });

    const chosen = new URLSearchParams(location.search).get('planId');
    const preset = chosen && document.querySelector(`#plan-form input[name="PlanId"][value="${chosen}"]`);
    if (preset) preset.checked = true;

    form('plan-form', async values => {
        if (!values.PlanId) return fail('.plan-errors', 'Choose a plan.');
        const plan = await post(`/api/user-registration/plan/${values.PlanId}/${values.Cycle}`);
        const session = plan.ok ? await post('/api/create-payment-session') : plan;
        if (!session.ok) return fail('.plan-errors', 'The plan could not be chosen.');
        const data = await session.json();
        location.href = `/register/complete-payment/${data.sessionId}/${data.paymentType}`;
    });
})();
