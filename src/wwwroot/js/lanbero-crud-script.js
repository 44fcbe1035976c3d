// The listing pages' grid and forms: fetches the grid through the page's FetchItems handler, pages
// and filters it, opens a row's form with FetchItem, saves with SaveItem / UpdateItem and shows the
// model errors. It reads both JSON shapes the pages answer with.
(function () {
    const settings = JSON.parse(document.getElementById('crud-settings').textContent);
    const token = document.querySelector('#crud-token input[name="__RequestVerificationToken"]').value;
    const headers = { 'X-Requested-With': 'XMLHttpRequest', 'RequestVerificationToken': token };
    const state = { page: 1, filter: '' };
    const role = name => document.querySelector(`[data-role="${name}"]`);
    const handlerUrl = (handler, query = '') => `${location.pathname}?handler=${handler}${query}`;
    const show = modal => { modal.querySelector('.modal-errors').innerHTML = ''; modal.style.display = 'block'; };
    const hide = modal => { modal.style.display = 'none'; };

    const post = (handler, body) => {
        body.set('__RequestVerificationToken', token);
        return fetch(handlerUrl(handler), { method: 'POST', headers, body });
    };

    async function fetchItems() {
        const query = `&page=${state.page}&filter=${encodeURIComponent(state.filter)}`;
        const res = await fetch(handlerUrl(settings.FETCH_HANDLER, query), { headers });
        const data = await res.json();
        role('grid-table').innerHTML = data.listContent ?? data.viewData ?? '';
        role('grid-header').innerHTML = data.header ?? data.headerData ?? '';
        const navigation = role('grid-navigation');
        if (navigation) navigation.innerHTML = data.paginationContent ?? data.paginationViewData ?? '';
    }

    async function loadRoles(modal) {
        const select = modal.querySelector('select[data-roles-source]');
        if (!select) return;
        const res = await fetch(select.dataset.rolesSource);
        const data = await res.json();
        for (const item of data.results ?? []) {
            if (![...select.options].some(x => x.value === item.id)) select.add(new Option(item.text, item.id));
        }
    }

    function setReadOnly(modal, readOnly) {
        modal.querySelectorAll('.modal-form input, .modal-form select, .modal-form textarea').forEach(x => x.disabled = readOnly);
        const save = modal.querySelector('[data-save]');
        if (save) save.hidden = readOnly;
    }

    async function openItem(id) {
        const modal = document.getElementById('updateItemModal');
        const res = await post(settings.FETCH_ITEM_HANDLER, new URLSearchParams({ id }));
        const data = await res.json();
        modal.querySelector('.modal-form').innerHTML = data.formContent ?? data.viewData ?? '';
        setReadOnly(modal, modal.dataset.readOnly === 'true');
        await loadRoles(modal);
        show(modal);
    }

    async function save(modal) {
        const form = modal.querySelector('.modal-form form');
        const res = await post(modal.dataset.handler, new URLSearchParams(new FormData(form)));
        if (res.ok) {
            hide(modal);
            if (modal.id === 'createItemModal') form.reset();
            return fetchItems();
        }
        const data = await res.json().catch(() => ({}));
        modal.querySelector('.modal-errors').innerHTML = data.errors ?? 'The item could not be saved.';
    }

    async function openFeatures(planId) {
        const modal = document.getElementById('featureModal');
        const res = await fetch(`/api/plan-service/${planId}`);
        const data = await res.json();
        modal.querySelector('.modal-form').innerHTML = data.planFeatures;
        modal.dataset.planId = planId;
        show(modal);
    }

    async function saveFeatures(modal) {
        const features = [...modal.querySelectorAll('input[name="Feature"]:checked')].map(x => Number(x.value));
        const res = await fetch(`/api/plan-service/${modal.dataset.planId}`, {
            method: 'POST', headers: { 'Content-Type': 'application/json' }, body: JSON.stringify(features)
        });
        if (res.ok) return hide(modal);
        modal.querySelector('.modal-errors').textContent = 'The features could not be saved.';
    }

    async function sendActivation(userId) {
        const res = await fetch(`/api/resend-activation?userId=${userId}`);
        const data = res.ok ? await res.json() : {};
        const notice = role('notice');
        if (notice) notice.textContent = data.isSuccess ? 'The activation e-mail was sent.' : 'The activation e-mail could not be sent.';
    }

    document.addEventListener('click', e => {
        const target = e.target.closest('a, button');
        if (!target) return;
        const modal = target.closest('.modal');
        const href = target.getAttribute('href');
        const act = action => { e.preventDefault(); action(); };
        if (target.dataset.page) act(() => { state.page = Number(target.dataset.page); fetchItems(); });
        else if (href === '#updateItemModal' && target.dataset.id) act(() => openItem(target.dataset.id));
        else if (href === '#createItemModal') act(async () => { const m = document.getElementById('createItemModal'); await loadRoles(m); show(m); });
        else if (href === '#featureModal' && target.dataset.id) act(() => openFeatures(target.dataset.id));
        else if (target.classList.contains('activationEmail')) act(() => sendActivation(target.dataset.id));
        else if (target.hasAttribute('data-edit')) act(() => setReadOnly(modal, false));
        else if (target.hasAttribute('data-save')) act(() => save(modal));
        else if (target.hasAttribute('data-save-features')) act(() => saveFeatures(modal));
        else if (target.hasAttribute('data-close')) act(() => hide(modal));
    });

    let filterTimer;
    role('grid-filter')?.addEventListener('input', e => {
        clearTimeout(filterTimer);
        filterTimer = setTimeout(() => { state.filter = e.target.value; state.page = 1; fetchItems(); }, 300);
    });

    fetchItems();
})();
